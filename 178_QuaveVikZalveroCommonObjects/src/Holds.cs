/*
 * Holds one fixed-width text record of 17 string fields, each capped at a set width, and converts
 * it to and from a single 291-character line. Each property setter cuts an over-long value to its
 * width, then either pads it to that width or trims it, depending on AutoTrimFields. The numbered
 * metadata methods map a field index to its name, start offset and width. tRecBuffer walks indexes
 * 0 to 16 in order, using the build and split helpers of the other partial half to join or slice
 * the fields. tClone and tClearRec reuse that same path to copy or blank a record.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public partial class Holds : IDisposable, IZalveroCommonObject
    {
        #region Field Lengths
        /// <summary>
        /// 291 is the sum of all 17 widths: the last field starts at 251 and is 40 wide. 17 matches
        /// the indexes 0 to 16 handled by every switch below, so changing a field means changing
        /// both numbers and each switch together.
        /// </summary>
        private short _fixedRecordLength = 291; private int _fieldCount = 17;
        private string _holdNum = string.Empty;
        public string HoldNum
        {
            get { return _holdNum; }
            set
            {
                // A longer value is cut to 4 characters without trimming, even when AutoTrimFields
                // is on, so " 12345" becomes " 123". A value of 4 or fewer characters is padded to
                // 4 or trimmed. A null value throws here, since Length is read first. Every setter
                // below follows the same pattern with its own width.
                if (value.Length > 4)
                {
                    _holdNum = value.Substring(0, 4);
                }
                else
                {
                    _holdNum = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _sSN = string.Empty;
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        private string _createdID = string.Empty;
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
        private string _enteredDate = string.Empty;
        public string EnteredDate
        {
            get { return _enteredDate; }
            set
            {
                if (value.Length > 8)
                {
                    _enteredDate = value.Substring(0, 8);
                }
                else
                {
                    _enteredDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _holdFromType = string.Empty;
        public string HoldFromType
        {
            get { return _holdFromType; }
            set
            {
                if (value.Length > 1)
                {
                    _holdFromType = value.Substring(0, 1);
                }
                else
                {
                    _holdFromType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _forAgency = string.Empty;
        public string ForAgency
        {
            get { return _forAgency; }
            set
            {
                if (value.Length > 10)
                {
                    _forAgency = value.Substring(0, 10);
                }
                else
                {
                    _forAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _forCourt = string.Empty;
        public string ForCourt
        {
            get { return _forCourt; }
            set
            {
                if (value.Length > 10)
                {
                    _forCourt = value.Substring(0, 10);
                }
                else
                {
                    _forCourt = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _holdDesc = string.Empty;
        public string HoldDesc
        {
            get { return _holdDesc; }
            set
            {
                if (value.Length > 80)
                {
                    _holdDesc = value.Substring(0, 80);
                }
                else
                {
                    _holdDesc = GetAutoTrimmedField(value, 80);
                }
            }
        }
        private string _holdComments = string.Empty;
        public string HoldComments
        {
            get { return _holdComments; }
            set
            {
                if (value.Length > 80)
                {
                    _holdComments = value.Substring(0, 80);
                }
                else
                {
                    _holdComments = GetAutoTrimmedField(value, 80);
                }
            }
        }
        private string _modifiedID = string.Empty;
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
        private string _currentStatus = string.Empty;
        public string CurrentStatus
        {
            get { return _currentStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _currentStatus = value.Substring(0, 1);
                }
                else
                {
                    _currentStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _currentStatusDate = string.Empty;
        public string CurrentStatusDate
        {
            get { return _currentStatusDate; }
            set
            {
                if (value.Length > 8)
                {
                    _currentStatusDate = value.Substring(0, 8);
                }
                else
                {
                    _currentStatusDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _modifiedDate = string.Empty;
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
        private string _createdDate = string.Empty;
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
        private string _createdTime = string.Empty;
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
        private string _modifiedTime = string.Empty;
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
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 40)
                {
                    _filler = value.Substring(0, 40);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 40);
                }
            }
        }
        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Every field starts as an empty string, not padded, so tGetFieldValue returns "" until a
        /// setter or tRecBuffer runs. The tRecBuffer getter still pads them, giving 291 spaces.
        /// </summary>
        public Holds()
        {
        }

        #endregion

        #region Metadata

        /// <summary>
        /// Maps a zero-based field index to its property name, and any index outside 0 to 16 yields
        /// an empty string. tRecBuffer calls this for each field to choose how it is built and
        /// split.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "HoldNum";
                case 1: return "SSN";
                case 2: return "CreatedID";
                case 3: return "EnteredDate";
                case 4: return "HoldFromType";
                case 5: return "ForAgency";
                case 6: return "ForCourt";
                case 7: return "HoldDesc";
                case 8: return "HoldComments";
                case 9: return "ModifiedID";
                case 10: return "CurrentStatus";
                case 11: return "CurrentStatusDate";
                case 12: return "ModifiedDate";
                case 13: return "CreatedDate";
                case 14: return "CreatedTime";
                case 15: return "ModifiedTime";
                case 16: return "Filler";
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName, matched exactly and case-sensitively. An unknown name returns -1,
        /// which the index-based methods treat as out of range: tFieldLength gives 0 and
        /// tSetFieldValue does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "HoldNum": return 0;
                case "SSN": return 1;
                case "CreatedID": return 2;
                case "EnteredDate": return 3;
                case "HoldFromType": return 4;
                case "ForAgency": return 5;
                case "ForCourt": return 6;
                case "HoldDesc": return 7;
                case "HoldComments": return 8;
                case "ModifiedID": return 9;
                case "CurrentStatus": return 10;
                case "CurrentStatusDate": return 11;
                case "ModifiedDate": return 12;
                case "CreatedDate": return 13;
                case "CreatedTime": return 14;
                case "ModifiedTime": return 15;
                case "Filler": return 16;
                default: return -1;
            }
        }
        /// <summary>
        /// Zero-based character offset of each field in tRecBuffer. Each entry is the previous
        /// offset plus the previous width, so SSN at 4 follows the 4-wide HoldNum, and Filler at
        /// 251 plus 40 reaches 291. tRecBuffer does not read these offsets; it lays fields end to
        /// end in index order, so they hold only while they agree with tFieldLength. Out-of-range
        /// indexes return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 15;
                case 3: return 22;
                case 4: return 30;
                case 5: return 31;
                case 6: return 41;
                case 7: return 51;
                case 8: return 131;
                case 9: return 211;
                case 10: return 218;
                case 11: return 219;
                case 12: return 227;
                case 13: return 235;
                case 14: return 243;
                case 15: return 247;
                case 16: return 251;
                default: return 0;
            }
        }
        /// <summary>
        /// Width of each field, matching the caps in the property setters. tRecBuffer uses it both
        /// to pad on output and to slice on input, and out-of-range indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 11;
                case 2: return 7;
                case 3: return 8;
                case 4: return 1;
                case 5: return 10;
                case 6: return 10;
                case 7: return 80;
                case 8: return 80;
                case 9: return 7;
                case 10: return 1;
                case 11: return 8;
                case 12: return 8;
                case 13: return 8;
                case 14: return 4;
                case 15: return 4;
                case 16: return 40;
                default: return 0;
            }
        }
        #endregion

        #region Field Accessibility
        /// <summary>
        /// Returns the stored value, which is padded to full width unless AutoTrimFields was on
        /// when it was set. Out-of-range indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return HoldNum;
                case 1: return SSN;
                case 2: return CreatedID;
                case 3: return EnteredDate;
                case 4: return HoldFromType;
                case 5: return ForAgency;
                case 6: return ForCourt;
                case 7: return HoldDesc;
                case 8: return HoldComments;
                case 9: return ModifiedID;
                case 10: return CurrentStatus;
                case 11: return CurrentStatusDate;
                case 12: return ModifiedDate;
                case 13: return CreatedDate;
                case 14: return CreatedTime;
                case 15: return ModifiedTime;
                case 16: return Filler;
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Routes through the property setters so that cutting and padding or trimming apply. An
        /// out-of-range index leaves the record unchanged.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: HoldNum = fieldValue; break;
                case 1: SSN = fieldValue; break;
                case 2: CreatedID = fieldValue; break;
                case 3: EnteredDate = fieldValue; break;
                case 4: HoldFromType = fieldValue; break;
                case 5: ForAgency = fieldValue; break;
                case 6: ForCourt = fieldValue; break;
                case 7: HoldDesc = fieldValue; break;
                case 8: HoldComments = fieldValue; break;
                case 9: ModifiedID = fieldValue; break;
                case 10: CurrentStatus = fieldValue; break;
                case 11: CurrentStatusDate = fieldValue; break;
                case 12: ModifiedDate = fieldValue; break;
                case 13: CreatedDate = fieldValue; break;
                case 14: CreatedTime = fieldValue; break;
                case 15: ModifiedTime = fieldValue; break;
                case 16: Filler = fieldValue; break;
                default: return;
            }
        }
        #endregion
        #region Auxillary

        /// <summary>
        /// Sets each field to an empty string, which the setters turn into spaces of the field's
        /// width, or keep as "" when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this one, replacing
        /// every field at once. Types are compared by short Name only. A null source, a differently
        /// named type, or any exception during the reflected read instead blanks this record
        /// through an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this instance's type and is invoked on the
                        // source object, relying on the name check above.
                        tRecBuffer = (string)this.GetType().GetProperty(nameof(tRecBuffer)).GetValue(sourceRecObj, null);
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
        /// <summary>
        /// Serialises the fields into one line on read and parses a line back into the fields on
        /// write. Both directions walk indexes 0 to 16 in order, so the field order in the line is
        /// the index order.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build buffer first; without this, each read would append to
                // the previous result.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here restores full width even for trimmed values. With
                        // AutoTrimFields on, a HoldNum of "7" still occupies 4 characters as "7
                        // ". A length of 0 tells AddToRecord to append the text as given.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }

                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), 0);
                    }

                }
                // Pads the built string up to 291 when it is shorter. Each field is already padded
                // to its width and the setters cap values at that width, so the result is normally
                // exactly 291.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character. Each GetField call then consumes
                // tFieldLength(i) characters from where the previous call stopped.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A short input fills later fields with empty strings. A 10-character line
                        // gives HoldNum its first 4 characters, SSN the remaining 6, and every
                        // later field "", which the setters then pad or trim. A null input makes
                        // GetField fail and return empty for all fields.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        #region IDisposable Support
        /// <summary>
        /// Set once by Dispose. The object holds only strings, so disposing releases nothing else.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// A second call changes nothing, because the flag is checked before it is set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
    }
}
