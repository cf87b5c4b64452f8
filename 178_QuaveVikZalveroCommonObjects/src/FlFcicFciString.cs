/*
 * Holds one fixed-width record of 29 text fields, from 1 to 30 characters wide, and converts it
 * both ways between the separate values and a single 260-character string. Four parallel switch
 * tables give each field number its name, zero-based offset and width and map it to its property.
 * They must agree with tFieldCount and tFixedRecLen. Reading tRecBuffer pads the fields in number
 * order and joins them. Writing it walks a one-based cursor through the string and sends each
 * slice through tSetFieldValue to the property setter. That setter cuts long input to the width
 * and trims or pads the rest according to AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlFcicFciString : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Set to true by the first Dispose call; the class holds nothing else to release.
        /// </summary>
        private bool _disposed = false;

        #region Private Variables
        /// <summary>
        /// False by default, so setters right-pad values to their field width until AutoTrimFields
        /// is switched on.
        /// </summary>
        private bool _autoTrimFields;
        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// Bool to Trim fields or not on assignment
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Stored first so that the tRecBuffer self-assignment below applies the new
                // setting. That assignment rebuilds the padded string from all 29 fields and
                // parses it back. Switching trimming on turns a LastName of "ABC" padded to 30
                // characters into "ABC"; switching it off pads it back out to 30.
                _autoTrimFields = value;
                //---reset & re-trim record structure anytime this changes...
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion Public Properties
    
        /// <summary>
        /// The string being parsed by the tRecBuffer setter, stored by PrepGetField and sliced by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based start of the next slice in _recordToSplit. It is -1 once the string is
        /// exhausted or a slice failed; from then on GetField returns only empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Built up piece by piece during a tRecBuffer read; PrepAddToRecord resets it to empty.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Sum of the 29 widths in tFieldLength, ending with NistFormat at offset 259 plus width 1
        /// = 260.
        /// </summary>
        private short _fixedRecordLength = 260;
        /// <summary>
        /// Bounds the field-number loops in tRecBuffer and tClearRec to 0 through 28. Every switch
        /// table below has one case for each number in that range.
        /// </summary>
        private int _fieldCount = 29;

        /// <summary>
        /// All values start as empty strings, not padded ones, until a setter runs; the tRecBuffer
        /// getter pads them when building.
        /// </summary>
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _lastName = string.Empty;
        private string _suffixName = string.Empty;
        private string _race = string.Empty;
        private string _sex = string.Empty;
        private string _dOB = string.Empty;
        private string _age = string.Empty;
        private string _flStateIdNumber = string.Empty;
        private string _sSN = string.Empty;
        private string _miscNumber = string.Empty;
        private string _fbiNumber = string.Empty;
        private string _flOffenderBasedTrackingNumber = string.Empty;
        private string _flDeptOfCorrectionsNumber = string.Empty;
        private string _flDeptOfJuvenileNumber = string.Empty;
        private string _limitResponses = string.Empty;
        private string _flPurpose = string.Empty;
        private string _rapSheetDestination1 = string.Empty;
        private string _rapSheetDestination2 = string.Empty;
        private string _rapSheetDestination3 = string.Empty;
        private string _wantsDestination1 = string.Empty;
        private string _wantsDestination2 = string.Empty;
        private string _wantsDestination3 = string.Empty;
        private string _criminalHistoryDestination1 = string.Empty;
        private string _criminalHistoryDestination2 = string.Empty;
        private string _criminalHistoryDestination3 = string.Empty;
        private string _nistFormat = string.Empty;

        /// <summary>
        /// The length of the fixed portion of the record
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The number of fields in the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// The full record as one string. Each read rebuilds it from the current values; each write
        /// replaces all 29 values from the given string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
                {
                    if (tFieldName(jCnt) != "VarPortion")
                    {
                        // Each value is at most its width, so padding to that width lays the
                        // fields end to end at the offsets in tFieldStartPosition, giving exactly
                        // 260 characters.
                        AddToRecord(tGetFieldValue(jCnt).PadRight(tFieldLength(jCnt), ' '), -1);
                    }
                    else if (tFieldName(jCnt) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(jCnt), -1);
                    }
                }
                // GetRecord pads only a shorter build, and every field here was already padded to
                // full width, so the 260-character build is returned as is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Each write starts again at character one of the new string.
                PrepGetField(value);
                for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
                {
                    if (tFieldName(jCnt) != "VarPortion")
                    {
                        // Slices of each field's width are taken in field order. A string longer
                        // than 260 characters leaves its extra characters unread. In a shorter
                        // one, a 100-character string fills fields 0 to 7, which end at offset 95.
                        // The 8-character DOB slice at 95 would need 103 characters, so DOB and
                        // every later field are cleared.
                        tSetFieldValue(jCnt, GetField(tFieldLength(jCnt)));
                    }
                    else if (tFieldName(jCnt) == "VarPortion")
                    {
                        tSetFieldValue(jCnt, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Each field property uses the same rule. Input longer than the width is cut to its first
        /// characters and stored as cut, with no trimming. Shorter or equal input goes through
        /// GetAutoTrimmedField. A 6-character "XYZW12" becomes "XYZW". Assigning null throws when
        /// the setter reads its length.
        /// </summary>
        public string MsgKey
        {
            get
            {
                return _msgKey;
            }
            set
            {
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string SenderOri
        {
            get
            {
                return _senderOri;
            }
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
        }

        /// <summary>
        /// Offset 13, width 20. Over-long input keeps its first 20 characters untrimmed; anything
        /// shorter is trimmed, or padded to 20, by GetAutoTrimmedField.
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _firstName = value.Substring(0, 20);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _middleName = value.Substring(0, 20);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// The widest field in this record at 30 characters, occupying offsets 53 to 82.
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value.Length > 30)
                {
                    _lastName = value.Substring(0, 30);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string SuffixName
        {
            get
            {
                return _suffixName;
            }
            set
            {
                if (value.Length > 10)
                {
                    _suffixName = value.Substring(0, 10);
                }
                else
                {
                    _suffixName = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// One-character field. "XY" is stored as "X". A single space stays " " with trimming off
        /// and becomes "" with it on.
        /// </summary>
        public string Race
        {
            get
            {
                return _race;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DOB
        {
            get
            {
                return _dOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                }
                else
                {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Width 3, so "1234" is stored as "123". The value is kept as text and not checked as a
        /// number.
        /// </summary>
        public string Age
        {
            get
            {
                return _age;
            }
            set
            {
                if (value.Length > 3)
                {
                    _age = value.Substring(0, 3);
                }
                else
                {
                    _age = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string FlStateIdNumber
        {
            get
            {
                return _flStateIdNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _flStateIdNumber = value.Substring(0, 10);
                }
                else
                {
                    _flStateIdNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                if (value.Length > 9)
                {
                    _sSN = value.Substring(0, 9);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Offset 125, width 15; the record reads offsets 125 to 139 into this field.
        /// </summary>
        public string MiscNumber
        {
            get
            {
                return _miscNumber;
            }
            set
            {
                if (value.Length > 15)
                {
                    _miscNumber = value.Substring(0, 15);
                }
                else
                {
                    _miscNumber = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string FbiNumber
        {
            get
            {
                return _fbiNumber;
            }
            set
            {
                if (value.Length > 9)
                {
                    _fbiNumber = value.Substring(0, 9);
                }
                else
                {
                    _fbiNumber = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string FlOffenderBasedTrackingNumber
        {
            get
            {
                return _flOffenderBasedTrackingNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _flOffenderBasedTrackingNumber = value.Substring(0, 10);
                }
                else
                {
                    _flOffenderBasedTrackingNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string FlDeptOfCorrectionsNumber
        {
            get
            {
                return _flDeptOfCorrectionsNumber;
            }
            set
            {
                if (value.Length > 6)
                {
                    _flDeptOfCorrectionsNumber = value.Substring(0, 6);
                }
                else
                {
                    _flDeptOfCorrectionsNumber = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string FlDeptOfJuvenileNumber
        {
            get
            {
                return _flDeptOfJuvenileNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _flDeptOfJuvenileNumber = value.Substring(0, 10);
                }
                else
                {
                    _flDeptOfJuvenileNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 2 at offset 175; "ABC" is stored as "AB".
        /// </summary>
        public string LimitResponses
        {
            get
            {
                return _limitResponses;
            }
            set
            {
                if (value.Length > 2)
                {
                    _limitResponses = value.Substring(0, 2);
                }
                else
                {
                    _limitResponses = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string FlPurpose
        {
            get
            {
                return _flPurpose;
            }
            set
            {
                if (value.Length > 1)
                {
                    _flPurpose = value.Substring(0, 1);
                }
                else
                {
                    _flPurpose = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// First of nine 9-character fields placed back to back from offset 178 to 258, in the
        /// order RapSheetDestination1-3, WantsDestination1-3, CriminalHistoryDestination1-3. Each
        /// one cuts or pads to 9 the same way.
        /// </summary>
        public string RapSheetDestination1
        {
            get
            {
                return _rapSheetDestination1;
            }
            set
            {
                if (value.Length > 9)
                {
                    _rapSheetDestination1 = value.Substring(0, 9);
                }
                else
                {
                    _rapSheetDestination1 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string RapSheetDestination2
        {
            get
            {
                return _rapSheetDestination2;
            }
            set
            {
                if (value.Length > 9)
                {
                    _rapSheetDestination2 = value.Substring(0, 9);
                }
                else
                {
                    _rapSheetDestination2 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string RapSheetDestination3
        {
            get
            {
                return _rapSheetDestination3;
            }
            set
            {
                if (value.Length > 9)
                {
                    _rapSheetDestination3 = value.Substring(0, 9);
                }
                else
                {
                    _rapSheetDestination3 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string WantsDestination1
        {
            get
            {
                return _wantsDestination1;
            }
            set
            {
                if (value.Length > 9)
                {
                    _wantsDestination1 = value.Substring(0, 9);
                }
                else
                {
                    _wantsDestination1 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string WantsDestination2
        {
            get
            {
                return _wantsDestination2;
            }
            set
            {
                if (value.Length > 9)
                {
                    _wantsDestination2 = value.Substring(0, 9);
                }
                else
                {
                    _wantsDestination2 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string WantsDestination3
        {
            get
            {
                return _wantsDestination3;
            }
            set
            {
                if (value.Length > 9)
                {
                    _wantsDestination3 = value.Substring(0, 9);
                }
                else
                {
                    _wantsDestination3 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string CriminalHistoryDestination1
        {
            get
            {
                return _criminalHistoryDestination1;
            }
            set
            {
                if (value.Length > 9)
                {
                    _criminalHistoryDestination1 = value.Substring(0, 9);
                }
                else
                {
                    _criminalHistoryDestination1 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string CriminalHistoryDestination2
        {
            get
            {
                return _criminalHistoryDestination2;
            }
            set
            {
                if (value.Length > 9)
                {
                    _criminalHistoryDestination2 = value.Substring(0, 9);
                }
                else
                {
                    _criminalHistoryDestination2 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string CriminalHistoryDestination3
        {
            get
            {
                return _criminalHistoryDestination3;
            }
            set
            {
                if (value.Length > 9)
                {
                    _criminalHistoryDestination3 = value.Substring(0, 9);
                }
                else
                {
                    _criminalHistoryDestination3 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Last field, one character at offset 259, which makes the record 260 characters long.
        /// After this slice the cursor moves to 261 and is set to -1 for a 260-character string.
        /// </summary>
        public string NistFormat
        {
            get
            {
                return _nistFormat;
            }
            set
            {
                if (value.Length > 1)
                {
                    _nistFormat = value.Substring(0, 1);
                }
                else
                {
                    _nistFormat = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A new record has every field empty and AutoTrimFields off.
        /// </summary>
        public FlFcicFciString()
        {
        }

        //---public methods

        //IDisposable Implementation
        public void Dispose()
        {
            //call grim reaper of private methods
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        //grim reaper of private methods
        private void Dispose(bool disposing)
        {
            // Only the flag changes; repeat calls find it set and do nothing more.
            if (!this._disposed)
            {
                //---no unmanaged resources to release....

                //mark as completed...
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps field numbers 0 to 28 to their property names, the same strings tFieldByName
        /// accepts; any other number gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return "MsgKey";
                case 1 :
                    return "SenderOri";
                case 2 :
                    return "FirstName";
                case 3 :
                    return "MiddleName";
                case 4 :
                    return "LastName";
                case 5 :
                    return "SuffixName";
                case 6 :
                    return "Race";
                case 7 :
                    return "Sex";
                case 8 :
                    return "DOB";
                case 9 :
                    return "Age";
                case 10 :
                    return "FlStateIdNumber";
                case 11 :
                    return "SSN";
                case 12 :
                    return "MiscNumber";
                case 13 :
                    return "FbiNumber";
                case 14 :
                    return "FlOffenderBasedTrackingNumber";
                case 15 :
                    return "FlDeptOfCorrectionsNumber";
                case 16 :
                    return "FlDeptOfJuvenileNumber";
                case 17 :
                    return "LimitResponses";
                case 18 :
                    return "FlPurpose";
                case 19 :
                    return "RapSheetDestination1";
                case 20 :
                    return "RapSheetDestination2";
                case 21 :
                    return "RapSheetDestination3";
                case 22 :
                    return "WantsDestination1";
                case 23 :
                    return "WantsDestination2";
                case 24 :
                    return "WantsDestination3";
                case 25 :
                    return "CriminalHistoryDestination1";
                case 26 :
                    return "CriminalHistoryDestination2";
                case 27 :
                    return "CriminalHistoryDestination3";
                case 28 :
                    return "NistFormat";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive name. An unknown name gives -1, which
        /// tGetFieldValue answers with an empty string and tSetFieldValue ignores.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case  "MsgKey" :
                    return 0;
                case  "SenderOri" :
                    return 1;
                case  "FirstName" :
                    return 2;
                case  "MiddleName" :
                    return 3;
                case  "LastName" :
                    return 4;
                case  "SuffixName" :
                    return 5;
                case  "Race" :
                    return 6;
                case  "Sex" :
                    return 7;
                case  "DOB" :
                    return 8;
                case  "Age" :
                    return 9;
                case  "FlStateIdNumber" :
                    return 10;
                case  "SSN" :
                    return 11;
                case  "MiscNumber" :
                    return 12;
                case  "FbiNumber" :
                    return 13;
                case  "FlOffenderBasedTrackingNumber" :
                    return 14;
                case  "FlDeptOfCorrectionsNumber" :
                    return 15;
                case  "FlDeptOfJuvenileNumber" :
                    return 16;
                case  "LimitResponses" :
                    return 17;
                case  "FlPurpose" :
                    return 18;
                case  "RapSheetDestination1" :
                    return 19;
                case  "RapSheetDestination2" :
                    return 20;
                case  "RapSheetDestination3" :
                    return 21;
                case  "WantsDestination1" :
                    return 22;
                case  "WantsDestination2" :
                    return 23;
                case  "WantsDestination3" :
                    return 24;
                case  "CriminalHistoryDestination1" :
                    return 25;
                case  "CriminalHistoryDestination2" :
                    return 26;
                case  "CriminalHistoryDestination3" :
                    return 27;
                case  "NistFormat" :
                    return 28;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, each equal to the previous offset plus the previous
        /// width, for example MiddleName at FirstName's 13 + 20 = 33. An unknown number also
        /// returns 0. tRecBuffer places fields by order and width and does not read this table.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return 0;
                case 1 :
                    return 4;
                case 2 :
                    return 13;
                case 3 :
                    return 33;
                case 4 :
                    return 53;
                case 5 :
                    return 83;
                case 6 :
                    return 93;
                case 7 :
                    return 94;
                case 8 :
                    return 95;
                case 9 :
                    return 103;
                case 10 :
                    return 106;
                case 11 :
                    return 116;
                case 12 :
                    return 125;
                case 13 :
                    return 140;
                case 14 :
                    return 149;
                case 15 :
                    return 159;
                case 16 :
                    return 165;
                case 17 :
                    return 175;
                case 18 :
                    return 177;
                case 19 :
                    return 178;
                case 20 :
                    return 187;
                case 21 :
                    return 196;
                case 22 :
                    return 205;
                case 23 :
                    return 214;
                case 24 :
                    return 223;
                case 25 :
                    return 232;
                case 26 :
                    return 241;
                case 27 :
                    return 250;
                case 28 :
                    return 259;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. The same numbers appear as literals in the property setters, so a
        /// change must be made in both places and reflected in tFixedRecLen. An unknown number
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return 4;
                case 1 :
                    return 9;
                case 2 :
                    return 20;
                case 3 :
                    return 20;
                case 4 :
                    return 30;
                case 5 :
                    return 10;
                case 6 :
                    return 1;
                case 7 :
                    return 1;
                case 8 :
                    return 8;
                case 9 :
                    return 3;
                case 10 :
                    return 10;
                case 11 :
                    return 9;
                case 12 :
                    return 15;
                case 13 :
                    return 9;
                case 14 :
                    return 10;
                case 15 :
                    return 6;
                case 16 :
                    return 10;
                case 17 :
                    return 2;
                case 18 :
                    return 1;
                case 19 :
                    return 9;
                case 20 :
                    return 9;
                case 21 :
                    return 9;
                case 22 :
                    return 9;
                case 23 :
                    return 9;
                case 24 :
                    return 9;
                case 25 :
                    return 9;
                case 26 :
                    return 9;
                case 27 :
                    return 9;
                case 28 :
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a field's stored value by number, unpadded when trimming is on; unknown numbers
        /// give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 :
                    return MsgKey;
                case 1 :
                    return SenderOri;
                case 2 :
                    return FirstName;
                case 3 :
                    return MiddleName;
                case 4 :
                    return LastName;
                case 5 :
                    return SuffixName;
                case 6 :
                    return Race;
                case 7 :
                    return Sex;
                case 8 :
                    return DOB;
                case 9 :
                    return Age;
                case 10 :
                    return FlStateIdNumber;
                case 11 :
                    return SSN;
                case 12 :
                    return MiscNumber;
                case 13 :
                    return FbiNumber;
                case 14 :
                    return FlOffenderBasedTrackingNumber;
                case 15 :
                    return FlDeptOfCorrectionsNumber;
                case 16 :
                    return FlDeptOfJuvenileNumber;
                case 17 :
                    return LimitResponses;
                case 18 :
                    return FlPurpose;
                case 19 :
                    return RapSheetDestination1;
                case 20 :
                    return RapSheetDestination2;
                case 21 :
                    return RapSheetDestination3;
                case 22 :
                    return WantsDestination1;
                case 23 :
                    return WantsDestination2;
                case 24 :
                    return WantsDestination3;
                case 25 :
                    return CriminalHistoryDestination1;
                case 26 :
                    return CriminalHistoryDestination2;
                case 27 :
                    return CriminalHistoryDestination3;
                case 28 :
                    return NistFormat;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the property setter, so width cutting and trimming apply;
        /// unknown numbers are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0 :
                    MsgKey = fieldValue;
                    break;
                case 1 :
                    SenderOri = fieldValue;
                    break;
                case 2 :
                    FirstName = fieldValue;
                    break;
                case 3 :
                    MiddleName = fieldValue;
                    break;
                case 4 :
                    LastName = fieldValue;
                    break;
                case 5 :
                    SuffixName = fieldValue;
                    break;
                case 6 :
                    Race = fieldValue;
                    break;
                case 7 :
                    Sex = fieldValue;
                    break;
                case 8 :
                    DOB = fieldValue;
                    break;
                case 9 :
                    Age = fieldValue;
                    break;
                case 10 :
                    FlStateIdNumber = fieldValue;
                    break;
                case 11 :
                    SSN = fieldValue;
                    break;
                case 12 :
                    MiscNumber = fieldValue;
                    break;
                case 13 :
                    FbiNumber = fieldValue;
                    break;
                case 14 :
                    FlOffenderBasedTrackingNumber = fieldValue;
                    break;
                case 15 :
                    FlDeptOfCorrectionsNumber = fieldValue;
                    break;
                case 16 :
                    FlDeptOfJuvenileNumber = fieldValue;
                    break;
                case 17 :
                    LimitResponses = fieldValue;
                    break;
                case 18 :
                    FlPurpose = fieldValue;
                    break;
                case 19 :
                    RapSheetDestination1 = fieldValue;
                    break;
                case 20 :
                    RapSheetDestination2 = fieldValue;
                    break;
                case 21 :
                    RapSheetDestination3 = fieldValue;
                    break;
                case 22 :
                    WantsDestination1 = fieldValue;
                    break;
                case 23 :
                    WantsDestination2 = fieldValue;
                    break;
                case 24 :
                    WantsDestination3 = fieldValue;
                    break;
                case 25 :
                    CriminalHistoryDestination1 = fieldValue;
                    break;
                case 26 :
                    CriminalHistoryDestination2 = fieldValue;
                    break;
                case 27 :
                    CriminalHistoryDestination3 = fieldValue;
                    break;
                case 28 :
                    NistFormat = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field through its setter. With trimming off every field
        /// becomes spaces of its full width; with it on, an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short jCnt = 0; jCnt <= (tFieldCount - 1); jCnt++)
            {
                tSetFieldValue(jCnt, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record of the same type name by reading its tRecBuffer and parsing that
        /// string here. This object's AutoTrimFields setting, not the source's, decides whether the
        /// copied values are trimmed.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, so namespace and inheritance are not
                    // considered.
                    if (sourceRecObj.GetType().Name.ToString() == this.GetType().Name)
                    {
                        // Reads the source through this type's tRecBuffer property; any exception
                        // from the lookup or read lands in the catch below.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        //---data type mismatch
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
                // Parsing an empty string fails on the first slice, leaving every field empty as
                // tClearRec would.
                tRecBuffer = string.Empty;
            }
        }

        #region Private Methods
        
        /// <summary>
        /// Gets an auto trimmed field value.  The caller uses this so that passed values are handled as dictated by the settings on the object and field such that we can always trim the trailing white space of fixed
        /// record string variables....
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // For width 20 with trimming on, "  ANN " becomes "ANN". With it off, "ANN" becomes
            // "ANN" followed by 17 spaces, and leading spaces are kept.
            string strTemp = fieldValue;
            //---handle auto trim as configured by user....
            if (_autoTrimFields == true) strTemp = strTemp.Trim();
            //---if we're not supposed to auto trim but are pad right
            if (_autoTrimFields == false) strTemp = strTemp.PadRight(fieldLength);

            return strTemp;
        }


        /// <summary>
        /// Must run before AddToRecord, which appends to the current contents of _recordToBuild.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width. tRecBuffer passes -1 after padding each
        /// field itself, so the piece is appended unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // One-based cursor; GetField subtracts one for Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the given width and advances the cursor, or the rest of the
        /// string when the width is not positive. Any failure yields an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // A cursor of -1 means an earlier slice exhausted the string or failed, so the
                // empty result is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // With the cursor at 14, FirstName takes offsets 13-32 and the cursor
                        // moves to 34. It becomes -1 as soon as it passes the string length.
                        result = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the string as used
                        // up.
                        result = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when a slice runs past the end or the record is null. Setting
                // -1 makes every later field come back empty too.
                _nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads a build shorter than smallestLength to exactly that length, so a 100-character
        /// build becomes 260 characters. A longer or equal build, or a non-positive smallestLength,
        /// is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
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

        #endregion
    }
}
