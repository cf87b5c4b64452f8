/*
 * Holds sixty fixed-width text fields and converts them to and from one flat 360-character record.
 * Each field has a public property whose setter cuts input to the field's width and then either
 * right-pads it with spaces or trims it, depending on AutoTrimFields. The numbered lookup methods
 * (name, number, start offset, width, get and set) tie each property to a field number from 0 to
 * 59, so the record can be built or parsed in a loop. Reading tRecBuffer pads every field to its
 * width and joins them in field-number order through _recordToBuild. Writing tRecBuffer slices the
 * incoming string left to right through _recordToSplit and _nextStartField, and routes each slice
 * through the matching setter. A field's width appears in its setter, in tFieldLength, in every
 * later tFieldStartPosition and in _fixedRecordLength, so all of these must change together.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Marked for runtime serialization, so every instance field below belongs to the serialized
    /// state, including the trim flag and the build and split buffers.
    /// </summary>
    [Serializable]
    public class AcFlCtrl : IDisposable, IZalveroCommonObject
    {
        #region "Private member variables..."
        /// <summary>
        /// Becomes true on the first call to Dispose and then stays true.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Starts false, so a new instance stores values right-padded to their widths. Changing it
        /// through AutoTrimFields re-stores every field under the new mode.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Total record width. It is the sum of all sixty widths in tFieldLength, which also equals
        /// the last field's start of 313 plus its width of 47. The tRecBuffer getter passes it to
        /// GetRecord as the minimum length.
        /// </summary>
        private short _fixedRecordLength = 360;
        /// <summary>
        /// Number of field numbers handled by the lookup switches, 0 through 59. Every loop over
        /// the fields runs from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 60;
        /// <summary>
        /// Working buffer for the record being built. PrepAddToRecord resets it, AddToRecord
        /// appends to it and GetRecord reads it, all within one call to the tRecBuffer getter.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Every field starts as an empty string rather than a padded one. Until a setter,
        /// tClearRec or tRecBuffer runs, the getters return "" even with AutoTrimFields off,
        /// although the tRecBuffer getter still pads these values to full width.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _shortForm = string.Empty;
        private string _timeNotified = string.Empty;
        private string _timeArrived = string.Empty;
        private string _eMSNotified = string.Empty;
        private string _eMSArrived = string.Empty;
        private string _reportNumber = string.Empty;
        private string _countyCode = string.Empty;
        private string _cityCode = string.Empty;
        private string _inCity = string.Empty;
        private string _countyName = string.Empty;
        private string _nodeFeetOrMiles = string.Empty;
        private string _nodeDistance = string.Empty;
        private string _divided = string.Empty;
        private string _interMeasure = string.Empty;
        private string _distToInter = string.Empty;
        private string _direction = string.Empty;
        private string _fhp = string.Empty;
        private string _sp = string.Empty;
        private string _cpd = string.Empty;
        private string _other = string.Empty;
        private string _locationType = string.Empty;
        private string _identifier = string.Empty;
        private string _condition = string.Empty;
        private string _weather = string.Empty;
        private string _lighting = string.Empty;
        private string _roadSurface = string.Empty;
        private string _roadCondition1 = string.Empty;
        private string _roadCondition2 = string.Empty;
        private string _enviroment1 = string.Empty;
        private string _enviroment2 = string.Empty;
        private string _vision1 = string.Empty;
        private string _vision2 = string.Empty;
        private string _control1 = string.Empty;
        private string _control2 = string.Empty;
        private string _siteLocation = string.Empty;
        private string _character = string.Empty;
        private string _shoulder = string.Empty;
        private string _firstEvent = string.Empty;
        private string _secondEvent = string.Empty;
        private string _firstAidGivenByName = string.Empty;
        private string _firstAidGivenByOther = string.Empty;
        private string _firstAidGivenByCode = string.Empty;
        private string _injuredTakedTo = string.Empty;
        private string _injuredTakenBy = string.Empty;
        private string _investigationLocation = string.Empty;
        private string _investigationComplete = string.Empty;
        private string _contInvestigationReason = string.Empty;
        private string _photosTakenBy = string.Empty;
        private string _hSMVCrashNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _cityCheck = string.Empty;
        private string _nodeDistanceX = string.Empty;
        private string _distToInterX = string.Empty;
        /// <summary>
        /// Last field in the record: 47 characters wide at offset 313, which brings the record to
        /// exactly 360 characters.
        /// </summary>
        private string _fILLER = string.Empty;
        #endregion

        #region "Public member variables..."
        /// <summary>
        /// Controls how setters store a value that fits its width. When false, the value is
        /// right-padded with spaces to the width. When true, leading and trailing white space is
        /// trimmed.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;

                // Round-trips the record through its own getter and setter so that every stored
                // field is re-stored under the new mode. With the flag off, CaseNumber holds "AB"
                // plus 18 spaces. Turning the flag on builds a record containing those 20
                // characters, slices them back out, and the setter trims them to "AB". Turning it
                // off again pads "AB" back to 20 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Always 60. It is the loop bound in the tRecBuffer getter and setter and in tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Always 360. The tRecBuffer getter passes it to GetRecord as the minimum length of the
        /// built record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Reading builds one fixed-width string from all fields; writing parses one back into the
        /// fields. Each read and each write resets the shared build or split state before using it,
        /// so one call must finish before the next one starts on the same instance.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // ReSharper disable UnusedVariable
                var tmpStr = (string.Empty);
                // ReSharper restore UnusedVariable
                PrepAddToRecord();
                // Walks the field numbers 0 to 59 in order, so the order of fields in the record
                // is the numbering used by tFieldName and the other lookups.
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != ("VarPortion"))
                    {
                        // Pads each value to its tFieldLength width before appending, which
                        // restores full width for values stored in trimmed form. No value is wider
                        // than its width, because every setter cuts longer input. The -1 makes
                        // AddToRecord append the padded text unchanged.
                        this.AddToRecord((this.tGetFieldValue(i).PadRight(Convert.ToInt32(this.tFieldLength(i)))),-1);
                    }
                    else
                    {
                        // If not passing in an VarPortion field as parameter, then skip this one
                        if (this.tFieldName(i) == ("VarPortion"))
                        {
                            this.AddToRecord((this.tGetFieldValue(i)), -1);
                        }
                    }
                }

                // With every field padded to its width, the buffer is exactly 360 characters, so
                // GetRecord returns it unchanged.
                return (this.GetRecord(this.tFixedRecLen));
            }
            set
            {
                // Starts the split at the first character of the incoming string. With a null
                // string, the first Substring in GetField throws, GetField catches the exception,
                // and every field then receives an empty value.
                PrepGetField(value);
                // Slices are taken in field-number order, and each one advances the split position
                // by the field's width, so the record is read strictly left to right.
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != ("VarPortion"))
                    {
                        // Each slice is exactly the field's width, so the setter never truncates
                        // it. With AutoTrimFields off it is stored as sliced; with it on it is
                        // trimmed, so a CaseNumber slice of two spaces, "A12" and 15 spaces is
                        // stored as "A12". Once the split has ended, the remaining fields receive
                        // "" and are stored as full-width spaces or as "".
                        this.tSetFieldValue(i, (GetField(this.tFieldLength(i))));
                    }
                    else
                    {
                        // If not passing in an VarPortion field as parameter, then skip this one
                        if (this.tFieldName(i) == ("VarPortion"))
                        {
                            this.tSetFieldValue(i, (GetField(-1)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Field 0: starts at offset 0 and is 20 characters wide, the first slice taken from
        /// tRecBuffer.
        /// </summary>
        public string CaseNumber
        {
            get
            {
                // Returns the stored form, which is padded or trimmed according to the
                // AutoTrimFields value in effect when the field was last set or re-stored.
                return (this._caseNumber);
            }
            set
            {
                // Input longer than the width is cut to its first 20 characters and stored as is,
                // without trimming or padding, even with AutoTrimFields on. A 25-character value
                // keeps characters 0 to 19, including any leading spaces. A null value throws on
                // the Length check. Every setter below follows this pattern with its own width.
                if (value.Length > 20)
                {
                    this._caseNumber = value.Substring(0, 20);
                }
                else
                {
                    // Input of 20 characters or fewer goes through GetAutoTrimmedField. "AB"
                    // becomes "AB" plus 18 spaces with trimming off, or "AB" with trimming on.
                    this._caseNumber = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 1: offset 20, width 1. Assigning "YN" keeps only "Y".
        /// </summary>
        public string ShortForm
        {
            get
            {
                return (this._shortForm);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._shortForm = value.Substring(0, 1);
                }
                else
                {
                    this._shortForm = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 2: offset 21, width 4. A five-character value such as "13457" is stored as "1345".
        /// </summary>
        public string TimeNotified
        {
            get
            {
                return (this._timeNotified);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._timeNotified = value.Substring(0, 4);
                }
                else
                {
                    this._timeNotified = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 3: offset 25, width 4. It uses the same cut, then pad-or-trim rule as field 2.
        /// </summary>
        public string TimeArrived
        {
            get
            {
                return (this._timeArrived);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._timeArrived = value.Substring(0, 4);
                }
                else
                {
                    this._timeArrived = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 4: offset 29, width 4. The empty string is stored as four spaces unless
        /// AutoTrimFields is on.
        /// </summary>
        public string EMSNotified
        {
            get
            {
                return (this._eMSNotified);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._eMSNotified = value.Substring(0, 4);
                }
                else
                {
                    this._eMSNotified = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 5: offset 33, width 4. It ends at offset 36, directly before ReportNumber.
        /// </summary>
        public string EMSArrived
        {
            get
            {
                return (this._eMSArrived);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._eMSArrived = value.Substring(0, 4);
                }
                else
                {
                    this._eMSArrived = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 6: offset 37, width 20. Its 20 characters cover offsets 37 to 56.
        /// </summary>
        public string ReportNumber
        {
            get
            {
                return (this._reportNumber);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._reportNumber = value.Substring(0, 20);
                }
                else
                {
                    this._reportNumber = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 7: offset 57, width 2. Assigning "5" stores "5 " with trimming off.
        /// </summary>
        public string CountyCode
        {
            get
            {
                return (this._countyCode);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._countyCode = value.Substring(0, 2);
                }
                else
                {
                    this._countyCode = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 8: offset 59, width 4, which places field 9 at 63.
        /// </summary>
        public string CityCode
        {
            get
            {
                return (this._cityCode);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._cityCode = value.Substring(0, 4);
                }
                else
                {
                    this._cityCode = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 9: offset 63, width 1. Longer input keeps only its first character.
        /// </summary>
        public string InCity
        {
            get
            {
                return (this._inCity);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._inCity = value.Substring(0, 1);
                }
                else
                {
                    this._inCity = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 10: offset 64, width 20. It ends at offset 83.
        /// </summary>
        public string CountyName
        {
            get
            {
                return (this._countyName);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._countyName = value.Substring(0, 20);
                }
                else
                {
                    this._countyName = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 11: offset 84, width 1.
        /// </summary>
        public string NodeFeetOrMiles
        {
            get
            {
                return (this._nodeFeetOrMiles);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._nodeFeetOrMiles = value.Substring(0, 1);
                }
                else
                {
                    this._nodeFeetOrMiles = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 12: offset 85, width 3. "1234" is stored as "123"; "12" is stored as "12 " or "12"
        /// depending on AutoTrimFields.
        /// </summary>
        public string NodeDistance
        {
            get
            {
                return (this._nodeDistance);
            }
            set
            {
                if (value.Length > 3)
                {
                    this._nodeDistance = value.Substring(0, 3);
                }
                else
                {
                    this._nodeDistance = GetAutoTrimmedField(value, (Convert.ToInt16(3)));
                }
            }
        }

        /// <summary>
        /// Field 13: offset 88, width 1.
        /// </summary>
        public string Divided
        {
            get
            {
                return (this._divided);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._divided = value.Substring(0, 1);
                }
                else
                {
                    this._divided = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 14: offset 89, width 1.
        /// </summary>
        public string InterMeasure
        {
            get
            {
                return (this._interMeasure);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._interMeasure = value.Substring(0, 1);
                }
                else
                {
                    this._interMeasure = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 15: offset 90, width 3. It uses the same width and rule as field 12.
        /// </summary>
        public string DistToInter
        {
            get
            {
                return (this._distToInter);
            }
            set
            {
                if (value.Length > 3)
                {
                    this._distToInter = value.Substring(0, 3);
                }
                else
                {
                    this._distToInter = GetAutoTrimmedField(value, (Convert.ToInt16(3)));
                }
            }
        }

        /// <summary>
        /// Field 16: offset 93, width 1.
        /// </summary>
        public string Direction
        {
            get
            {
                return (this._direction);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._direction = value.Substring(0, 1);
                }
                else
                {
                    this._direction = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 17: offset 94, width 1. Like every setter here, it stores text only and checks no
        /// content.
        /// </summary>
        public string Fhp
        {
            get
            {
                return (this._fhp);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._fhp = value.Substring(0, 1);
                }
                else
                {
                    this._fhp = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 18: offset 95, width 1.
        /// </summary>
        public string Sp
        {
            get
            {
                return (this._sp);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._sp = value.Substring(0, 1);
                }
                else
                {
                    this._sp = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 19: offset 96, width 1.
        /// </summary>
        public string Cpd
        {
            get
            {
                return (this._cpd);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._cpd = value.Substring(0, 1);
                }
                else
                {
                    this._cpd = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 20: offset 97, width 1. It is the last of a run of one-character fields from
        /// offset 93.
        /// </summary>
        public string Other
        {
            get
            {
                return (this._other);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._other = value.Substring(0, 1);
                }
                else
                {
                    this._other = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 21: offset 98, width 2. It begins a run of two-character fields ending with field
        /// 39 at offset 134.
        /// </summary>
        public string LocationType
        {
            get
            {
                return (this._locationType);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._locationType = value.Substring(0, 2);
                }
                else
                {
                    this._locationType = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 22: offset 100, width 2.
        /// </summary>
        public string Identifier
        {
            get
            {
                return (this._identifier);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._identifier = value.Substring(0, 2);
                }
                else
                {
                    this._identifier = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 23: offset 102, width 2.
        /// </summary>
        public string Condition
        {
            get
            {
                return (this._condition);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._condition = value.Substring(0, 2);
                }
                else
                {
                    this._condition = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 24: offset 104, width 2. "123" is stored as "12".
        /// </summary>
        public string Weather
        {
            get
            {
                return (this._weather);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._weather = value.Substring(0, 2);
                }
                else
                {
                    this._weather = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 25: offset 106, width 2.
        /// </summary>
        public string Lighting
        {
            get
            {
                return (this._lighting);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._lighting = value.Substring(0, 2);
                }
                else
                {
                    this._lighting = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 26: offset 108, width 2.
        /// </summary>
        public string RoadSurface
        {
            get
            {
                return (this._roadSurface);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadSurface = value.Substring(0, 2);
                }
                else
                {
                    this._roadSurface = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 27: offset 110, width 2. It is stored independently of RoadCondition2.
        /// </summary>
        public string RoadCondition1
        {
            get
            {
                return (this._roadCondition1);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadCondition1 = value.Substring(0, 2);
                }
                else
                {
                    this._roadCondition1 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 28: offset 112, width 2.
        /// </summary>
        public string RoadCondition2
        {
            get
            {
                return (this._roadCondition2);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._roadCondition2 = value.Substring(0, 2);
                }
                else
                {
                    this._roadCondition2 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 29: offset 114, width 2.
        /// </summary>
        public string Enviroment1
        {
            get
            {
                return (this._enviroment1);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._enviroment1 = value.Substring(0, 2);
                }
                else
                {
                    this._enviroment1 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 30: offset 116, width 2.
        /// </summary>
        public string Enviroment2
        {
            get
            {
                return (this._enviroment2);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._enviroment2 = value.Substring(0, 2);
                }
                else
                {
                    this._enviroment2 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 31: offset 118, width 2.
        /// </summary>
        public string Vision1
        {
            get
            {
                return (this._vision1);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._vision1 = value.Substring(0, 2);
                }
                else
                {
                    this._vision1 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 32: offset 120, width 2.
        /// </summary>
        public string Vision2
        {
            get
            {
                return (this._vision2);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._vision2 = value.Substring(0, 2);
                }
                else
                {
                    this._vision2 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 33: offset 122, width 2.
        /// </summary>
        public string Control1
        {
            get
            {
                return (this._control1);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._control1 = value.Substring(0, 2);
                }
                else
                {
                    this._control1 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 34: offset 124, width 2.
        /// </summary>
        public string Control2
        {
            get
            {
                return (this._control2);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._control2 = value.Substring(0, 2);
                }
                else
                {
                    this._control2 = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 35: offset 126, width 2.
        /// </summary>
        public string SiteLocation
        {
            get
            {
                return (this._siteLocation);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._siteLocation = value.Substring(0, 2);
                }
                else
                {
                    this._siteLocation = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 36: offset 128, width 2.
        /// </summary>
        public string Character
        {
            get
            {
                return (this._character);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._character = value.Substring(0, 2);
                }
                else
                {
                    this._character = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 37: offset 130, width 2.
        /// </summary>
        public string Shoulder
        {
            get
            {
                return (this._shoulder);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._shoulder = value.Substring(0, 2);
                }
                else
                {
                    this._shoulder = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 38: offset 132, width 2.
        /// </summary>
        public string FirstEvent
        {
            get
            {
                return (this._firstEvent);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._firstEvent = value.Substring(0, 2);
                }
                else
                {
                    this._firstEvent = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 39: offset 134, width 2, the last of the two-character run. The next field starts
        /// at 136.
        /// </summary>
        public string SecondEvent
        {
            get
            {
                return (this._secondEvent);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._secondEvent = value.Substring(0, 2);
                }
                else
                {
                    this._secondEvent = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 40: offset 136, width 20.
        /// </summary>
        public string FirstAidGivenByName
        {
            get
            {
                return (this._firstAidGivenByName);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._firstAidGivenByName = value.Substring(0, 20);
                }
                else
                {
                    this._firstAidGivenByName = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 41: offset 156, width 20.
        /// </summary>
        public string FirstAidGivenByOther
        {
            get
            {
                return (this._firstAidGivenByOther);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._firstAidGivenByOther = value.Substring(0, 20);
                }
                else
                {
                    this._firstAidGivenByOther = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 42: offset 176, width 2, between two 20-character fields.
        /// </summary>
        public string FirstAidGivenByCode
        {
            get
            {
                return (this._firstAidGivenByCode);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._firstAidGivenByCode = value.Substring(0, 2);
                }
                else
                {
                    this._firstAidGivenByCode = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 43: offset 178, width 20.
        /// </summary>
        public string InjuredTakedTo
        {
            get
            {
                return (this._injuredTakedTo);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._injuredTakedTo = value.Substring(0, 20);
                }
                else
                {
                    this._injuredTakedTo = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 44: offset 198, width 20.
        /// </summary>
        public string InjuredTakenBy
        {
            get
            {
                return (this._injuredTakenBy);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._injuredTakenBy = value.Substring(0, 20);
                }
                else
                {
                    this._injuredTakenBy = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 45: offset 218, width 20.
        /// </summary>
        public string InvestigationLocation
        {
            get
            {
                return (this._investigationLocation);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._investigationLocation = value.Substring(0, 20);
                }
                else
                {
                    this._investigationLocation = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 46: offset 238, width 1.
        /// </summary>
        public string InvestigationComplete
        {
            get
            {
                return (this._investigationComplete);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._investigationComplete = value.Substring(0, 1);
                }
                else
                {
                    this._investigationComplete = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 47: offset 239, width 20. A 30-character reason keeps its first 20 characters
        /// untrimmed.
        /// </summary>
        public string ContInvestigationReason
        {
            get
            {
                return (this._contInvestigationReason);
            }
            set
            {
                if (value.Length > 20)
                {
                    this._contInvestigationReason = value.Substring(0, 20);
                }
                else
                {
                    this._contInvestigationReason = GetAutoTrimmedField(value, (Convert.ToInt16(20)));
                }
            }
        }

        /// <summary>
        /// Field 48: offset 259, width 1.
        /// </summary>
        public string PhotosTakenBy
        {
            get
            {
                return (this._photosTakenBy);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._photosTakenBy = value.Substring(0, 1);
                }
                else
                {
                    this._photosTakenBy = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 49: offset 260, width 10. An 8-character value is stored with two trailing spaces
        /// when AutoTrimFields is off.
        /// </summary>
        public string HSMVCrashNumber
        {
            get
            {
                return (this._hSMVCrashNumber);
            }
            set
            {
                if (value.Length > 10)
                {
                    this._hSMVCrashNumber = value.Substring(0, 10);
                }
                else
                {
                    this._hSMVCrashNumber = GetAutoTrimmedField(value, (Convert.ToInt16(10)));
                }
            }
        }

        /// <summary>
        /// Field 50: offset 270, width 8. The setter accepts any text and does not check its
        /// content.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return (this._createdDate);
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = GetAutoTrimmedField(value, (Convert.ToInt16(8)));
                }
            }
        }

        /// <summary>
        /// Field 51: offset 278, width 4.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return (this._createdTime);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 52: offset 282, width 7.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return (this._createdID);
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, (Convert.ToInt16(7)));
                }
            }
        }

        /// <summary>
        /// Field 53: offset 289, width 8.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return (this._modifiedDate);
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, (Convert.ToInt16(8)));
                }
            }
        }

        /// <summary>
        /// Field 54: offset 297, width 7. In record order it comes before ModifiedTime.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return (this._modifiedID);
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, (Convert.ToInt16(7)));
                }
            }
        }

        /// <summary>
        /// Field 55: offset 304, width 4.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return (this._modifiedTime);
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, (Convert.ToInt16(4)));
                }
            }
        }

        /// <summary>
        /// Field 56: offset 308, width 1.
        /// </summary>
        public string CityCheck
        {
            get
            {
                return (this._cityCheck);
            }
            set
            {
                if (value.Length > 1)
                {
                    this._cityCheck = value.Substring(0, 1);
                }
                else
                {
                    this._cityCheck = GetAutoTrimmedField(value, (Convert.ToInt16(1)));
                }
            }
        }

        /// <summary>
        /// Field 57: offset 309, width 2.
        /// </summary>
        public string NodeDistanceX
        {
            get
            {
                return (this._nodeDistanceX);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._nodeDistanceX = value.Substring(0, 2);
                }
                else
                {
                    this._nodeDistanceX = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 58: offset 311, width 2. It is the last field before the 47-character tail at 313.
        /// </summary>
        public string DistToInterX
        {
            get
            {
                return (this._distToInterX);
            }
            set
            {
                if (value.Length > 2)
                {
                    this._distToInterX = value.Substring(0, 2);
                }
                else
                {
                    this._distToInterX = GetAutoTrimmedField(value, (Convert.ToInt16(2)));
                }
            }
        }

        /// <summary>
        /// Field 59: offset 313, width 47. It runs to the record's end at 360.
        /// </summary>
        public string FILLER
        {
            get
            {
                return (this._fILLER);
            }
            set
            {
                if (value.Length > 47)
                {
                    this._fILLER = value.Substring(0, 47);
                }
                else
                {
                    // With trimming off, even an empty FILLER is stored as 47 spaces, so the built
                    // record keeps its full length.
                    this._fILLER = GetAutoTrimmedField(value, (Convert.ToInt16(47)));
                }
            }
        }


        #endregion

        #region "Class constructors..."

// ReSharper disable EmptyConstructor
        public AcFlCtrl()
// ReSharper restore EmptyConstructor
        {
        }

        #endregion

        #region "Dispose..."

        /// <summary>
        /// Marks the instance disposed and asks the garbage collector not to run finalization for
        /// it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds nothing to release. The only effect is setting _disposed, and the guard means
        /// repeated calls change nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region "Public Methods..."

        /// <summary>
        /// Maps a field number to the name of its property. An unknown number, including any
        /// negative number or any number from 60 up, returns an empty string. Over 0 to 59,
        /// tFieldByName is the exact inverse.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                    
                // The numbering in these cases defines record order: tRecBuffer emits and reads
                // fields in this sequence.
                case 0:
                    return ("CaseNumber");
                case 1:
                    return ("ShortForm");
                case 2:
                    return ("TimeNotified");
                case 3:
                    return ("TimeArrived");
                case 4:
                    return ("EMSNotified");
                case 5:
                    return ("EMSArrived");
                case 6:
                    return ("ReportNumber");
                case 7:
                    return ("CountyCode");
                case 8:
                    return ("CityCode");
                case 9:
                    return ("InCity");
                case 10:
                    return ("CountyName");
                case 11:
                    return ("NodeFeetOrMiles");
                case 12:
                    return ("NodeDistance");
                case 13:
                    return ("Divided");
                case 14:
                    return ("InterMeasure");
                case 15:
                    return ("DistToInter");
                case 16:
                    return ("Direction");
                case 17:
                    return ("Fhp");
                case 18:
                    return ("Sp");
                case 19:
                    return ("Cpd");
                case 20:
                    return ("Other");
                case 21:
                    return ("LocationType");
                case 22:
                    return ("Identifier");
                case 23:
                    return ("Condition");
                case 24:
                    return ("Weather");
                case 25:
                    return ("Lighting");
                case 26:
                    return ("RoadSurface");
                case 27:
                    return ("RoadCondition1");
                case 28:
                    return ("RoadCondition2");
                case 29:
                    return ("Enviroment1");
                case 30:
                    return ("Enviroment2");
                case 31:
                    return ("Vision1");
                case 32:
                    return ("Vision2");
                case 33:
                    return ("Control1");
                case 34:
                    return ("Control2");
                case 35:
                    return ("SiteLocation");
                case 36:
                    return ("Character");
                case 37:
                    return ("Shoulder");
                case 38:
                    return ("FirstEvent");
                case 39:
                    return ("SecondEvent");
                case 40:
                    return ("FirstAidGivenByName");
                case 41:
                    return ("FirstAidGivenByOther");
                case 42:
                    return ("FirstAidGivenByCode");
                case 43:
                    return ("InjuredTakedTo");
                case 44:
                    return ("InjuredTakenBy");
                case 45:
                    return ("InvestigationLocation");
                case 46:
                    return ("InvestigationComplete");
                case 47:
                    return ("ContInvestigationReason");
                case 48:
                    return ("PhotosTakenBy");
                case 49:
                    return ("HSMVCrashNumber");
                case 50:
                    return ("CreatedDate");
                case 51:
                    return ("CreatedTime");
                case 52:
                    return ("CreatedID");
                case 53:
                    return ("ModifiedDate");
                case 54:
                    return ("ModifiedID");
                case 55:
                    return ("ModifiedTime");
                case 56:
                    return ("CityCheck");
                case 57:
                    return ("NodeDistanceX");
                case 58:
                    return ("DistToInterX");
                case 59:
                    return ("FILLER");
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Maps a property name back to its field number with an exact, case-sensitive match. Any
        /// other text, such as "casenumber", and a null name both return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                    
                    case ("CaseNumber"):
                    return (0);
                    case ("ShortForm"):
                    return (1);
                    case ("TimeNotified"):
                    return (2);
                    case ("TimeArrived"):
                    return (3);
                    case ("EMSNotified"):
                    return (4);
                    case ("EMSArrived"):
                    return (5);
                    case ("ReportNumber"):
                    return (6);
                    case ("CountyCode"):
                    return (7);
                    case ("CityCode"):
                    return (8);
                    case ("InCity"):
                    return (9);
                    case ("CountyName"):
                    return (10);
                    case ("NodeFeetOrMiles"):
                    return (11);
                    case ("NodeDistance"):
                    return (12);
                    case ("Divided"):
                    return (13);
                    case ("InterMeasure"):
                    return (14);
                    case ("DistToInter"):
                    return (15);
                    case ("Direction"):
                    return (16);
                    case ("Fhp"):
                    return (17);
                    case ("Sp"):
                    return (18);
                    case ("Cpd"):
                    return (19);
                    case ("Other"):
                    return (20);
                    case ("LocationType"):
                    return (21);
                    case ("Identifier"):
                    return (22);
                    case ("Condition"):
                    return (23);
                    case ("Weather"):
                    return (24);
                    case ("Lighting"):
                    return (25);
                    case ("RoadSurface"):
                    return (26);
                    case ("RoadCondition1"):
                    return (27);
                    case ("RoadCondition2"):
                    return (28);
                    case ("Enviroment1"):
                    return (29);
                    case ("Enviroment2"):
                    return (30);
                    case ("Vision1"):
                    return (31);
                    case ("Vision2"):
                    return (32);
                    case ("Control1"):
                    return (33);
                    case ("Control2"):
                    return (34);
                    case ("SiteLocation"):
                    return (35);
                    case ("Character"):
                    return (36);
                    case ("Shoulder"):
                    return (37);
                    case ("FirstEvent"):
                    return (38);
                    case ("SecondEvent"):
                    return (39);
                    case ("FirstAidGivenByName"):
                    return (40);
                    case ("FirstAidGivenByOther"):
                    return (41);
                    case ("FirstAidGivenByCode"):
                    return (42);
                    case ("InjuredTakedTo"):
                    return (43);
                    case ("InjuredTakenBy"):
                    return (44);
                    case ("InvestigationLocation"):
                    return (45);
                    case ("InvestigationComplete"):
                    return (46);
                    case ("ContInvestigationReason"):
                    return (47);
                    case ("PhotosTakenBy"):
                    return (48);
                    case ("HSMVCrashNumber"):
                    return (49);
                    case ("CreatedDate"):
                    return (50);
                    case ("CreatedTime"):
                    return (51);
                    case ("CreatedID"):
                    return (52);
                    case ("ModifiedDate"):
                    return (53);
                    case ("ModifiedID"):
                    return (54);
                    case ("ModifiedTime"):
                    return (55);
                    case ("CityCheck"):
                    return (56);
                    case ("NodeDistanceX"):
                    return (57);
                    case ("DistToInterX"):
                    return (58);
                    case ("FILLER"):
                    return (59);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the zero-based character offset where a field begins in tRecBuffer. It equals
        /// the sum of the widths of all lower-numbered fields; for CountyCode, field 7, that is 20
        /// + 1 + 4 + 4 + 4 + 4 + 20 = 57.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                    
                case 0:
                    return (0);
                case 1:
                    return (20);
                case 2:
                    return (21);
                case 3:
                    return (25);
                case 4:
                    return (29);
                case 5:
                    return (33);
                case 6:
                    return (37);
                case 7:
                    return (57);
                case 8:
                    return (59);
                case 9:
                    return (63);
                case 10:
                    return (64);
                case 11:
                    return (84);
                case 12:
                    return (85);
                case 13:
                    return (88);
                case 14:
                    return (89);
                case 15:
                    return (90);
                case 16:
                    return (93);
                case 17:
                    return (94);
                case 18:
                    return (95);
                case 19:
                    return (96);
                case 20:
                    return (97);
                case 21:
                    return (98);
                case 22:
                    return (100);
                case 23:
                    return (102);
                case 24:
                    return (104);
                case 25:
                    return (106);
                case 26:
                    return (108);
                case 27:
                    return (110);
                case 28:
                    return (112);
                case 29:
                    return (114);
                case 30:
                    return (116);
                case 31:
                    return (118);
                case 32:
                    return (120);
                case 33:
                    return (122);
                case 34:
                    return (124);
                case 35:
                    return (126);
                case 36:
                    return (128);
                case 37:
                    return (130);
                case 38:
                    return (132);
                case 39:
                    return (134);
                case 40:
                    return (136);
                case 41:
                    return (156);
                case 42:
                    return (176);
                case 43:
                    return (178);
                case 44:
                    return (198);
                case 45:
                    return (218);
                case 46:
                    return (238);
                case 47:
                    return (239);
                case 48:
                    return (259);
                case 49:
                    return (260);
                case 50:
                    return (270);
                case 51:
                    return (278);
                case 52:
                    return (282);
                case 53:
                    return (289);
                case 54:
                    return (297);
                case 55:
                    return (304);
                case 56:
                    return (308);
                case 57:
                    return (309);
                case 58:
                    return (311);
                case 59:
                    return (313);
                // An unknown number returns 0, the same as field 0, so this result alone cannot
                // show that a number is invalid. Check first that tFieldName returns a non-empty
                // name.
                default:
                    return (0);
            }
        }

        /// <summary>
        /// Returns each field's width, which must match the limit in that property's setter. The
        /// setter cuts to that limit, while tRecBuffer pads and slices by this value, so a mismatch
        /// shifts every later field in the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                    
                case 0:
                    return (20);
                case 1:
                    return (1);
                case 2:
                    return (4);
                case 3:
                    return (4);
                case 4:
                    return (4);
                case 5:
                    return (4);
                case 6:
                    return (20);
                case 7:
                    return (2);
                case 8:
                    return (4);
                case 9:
                    return (1);
                case 10:
                    return (20);
                case 11:
                    return (1);
                case 12:
                    return (3);
                case 13:
                    return (1);
                case 14:
                    return (1);
                case 15:
                    return (3);
                case 16:
                    return (1);
                case 17:
                    return (1);
                case 18:
                    return (1);
                case 19:
                    return (1);
                case 20:
                    return (1);
                case 21:
                    return (2);
                case 22:
                    return (2);
                case 23:
                    return (2);
                case 24:
                    return (2);
                case 25:
                    return (2);
                case 26:
                    return (2);
                case 27:
                    return (2);
                case 28:
                    return (2);
                case 29:
                    return (2);
                case 30:
                    return (2);
                case 31:
                    return (2);
                case 32:
                    return (2);
                case 33:
                    return (2);
                case 34:
                    return (2);
                case 35:
                    return (2);
                case 36:
                    return (2);
                case 37:
                    return (2);
                case 38:
                    return (2);
                case 39:
                    return (2);
                case 40:
                    return (20);
                case 41:
                    return (20);
                case 42:
                    return (2);
                case 43:
                    return (20);
                case 44:
                    return (20);
                case 45:
                    return (20);
                case 46:
                    return (1);
                case 47:
                    return (20);
                case 48:
                    return (1);
                case 49:
                    return (10);
                case 50:
                    return (8);
                case 51:
                    return (4);
                case 52:
                    return (7);
                case 53:
                    return (8);
                case 54:
                    return (7);
                case 55:
                    return (4);
                case 56:
                    return (1);
                case 57:
                    return (2);
                case 58:
                    return (2);
                case 59:
                    return (47);
                // An unknown number has width 0.
                default:
                    return (0);
            }
        }

        /// <summary>
        /// Reads a field through its property getter, so the result is the stored form, padded or
        /// trimmed. An unknown number returns "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                    
                case 0:
                    return (this.CaseNumber);
                case 1:
                    return (this.ShortForm);
                case 2:
                    return (this.TimeNotified);
                case 3:
                    return (this.TimeArrived);
                case 4:
                    return (this.EMSNotified);
                case 5:
                    return (this.EMSArrived);
                case 6:
                    return (this.ReportNumber);
                case 7:
                    return (this.CountyCode);
                case 8:
                    return (this.CityCode);
                case 9:
                    return (this.InCity);
                case 10:
                    return (this.CountyName);
                case 11:
                    return (this.NodeFeetOrMiles);
                case 12:
                    return (this.NodeDistance);
                case 13:
                    return (this.Divided);
                case 14:
                    return (this.InterMeasure);
                case 15:
                    return (this.DistToInter);
                case 16:
                    return (this.Direction);
                case 17:
                    return (this.Fhp);
                case 18:
                    return (this.Sp);
                case 19:
                    return (this.Cpd);
                case 20:
                    return (this.Other);
                case 21:
                    return (this.LocationType);
                case 22:
                    return (this.Identifier);
                case 23:
                    return (this.Condition);
                case 24:
                    return (this.Weather);
                case 25:
                    return (this.Lighting);
                case 26:
                    return (this.RoadSurface);
                case 27:
                    return (this.RoadCondition1);
                case 28:
                    return (this.RoadCondition2);
                case 29:
                    return (this.Enviroment1);
                case 30:
                    return (this.Enviroment2);
                case 31:
                    return (this.Vision1);
                case 32:
                    return (this.Vision2);
                case 33:
                    return (this.Control1);
                case 34:
                    return (this.Control2);
                case 35:
                    return (this.SiteLocation);
                case 36:
                    return (this.Character);
                case 37:
                    return (this.Shoulder);
                case 38:
                    return (this.FirstEvent);
                case 39:
                    return (this.SecondEvent);
                case 40:
                    return (this.FirstAidGivenByName);
                case 41:
                    return (this.FirstAidGivenByOther);
                case 42:
                    return (this.FirstAidGivenByCode);
                case 43:
                    return (this.InjuredTakedTo);
                case 44:
                    return (this.InjuredTakenBy);
                case 45:
                    return (this.InvestigationLocation);
                case 46:
                    return (this.InvestigationComplete);
                case 47:
                    return (this.ContInvestigationReason);
                case 48:
                    return (this.PhotosTakenBy);
                case 49:
                    return (this.HSMVCrashNumber);
                case 50:
                    return (this.CreatedDate);
                case 51:
                    return (this.CreatedTime);
                case 52:
                    return (this.CreatedID);
                case 53:
                    return (this.ModifiedDate);
                case 54:
                    return (this.ModifiedID);
                case 55:
                    return (this.ModifiedTime);
                case 56:
                    return (this.CityCheck);
                case 57:
                    return (this.NodeDistanceX);
                case 58:
                    return (this.DistToInterX);
                case 59:
                    return (this.FILLER);
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Writes through the property setter, so truncation and padding or trimming apply exactly
        /// as for direct assignment. An unknown number is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                    
                case 0:
                    CaseNumber = fieldValue;
                    break;
                case 1:
                    ShortForm = fieldValue;
                    break;
                case 2:
                    TimeNotified = fieldValue;
                    break;
                case 3:
                    TimeArrived = fieldValue;
                    break;
                case 4:
                    EMSNotified = fieldValue;
                    break;
                case 5:
                    EMSArrived = fieldValue;
                    break;
                case 6:
                    ReportNumber = fieldValue;
                    break;
                case 7:
                    CountyCode = fieldValue;
                    break;
                case 8:
                    CityCode = fieldValue;
                    break;
                case 9:
                    InCity = fieldValue;
                    break;
                case 10:
                    CountyName = fieldValue;
                    break;
                case 11:
                    NodeFeetOrMiles = fieldValue;
                    break;
                case 12:
                    NodeDistance = fieldValue;
                    break;
                case 13:
                    Divided = fieldValue;
                    break;
                case 14:
                    InterMeasure = fieldValue;
                    break;
                case 15:
                    DistToInter = fieldValue;
                    break;
                case 16:
                    Direction = fieldValue;
                    break;
                case 17:
                    Fhp = fieldValue;
                    break;
                case 18:
                    Sp = fieldValue;
                    break;
                case 19:
                    Cpd = fieldValue;
                    break;
                case 20:
                    Other = fieldValue;
                    break;
                case 21:
                    LocationType = fieldValue;
                    break;
                case 22:
                    Identifier = fieldValue;
                    break;
                case 23:
                    Condition = fieldValue;
                    break;
                case 24:
                    Weather = fieldValue;
                    break;
                case 25:
                    Lighting = fieldValue;
                    break;
                case 26:
                    RoadSurface = fieldValue;
                    break;
                case 27:
                    RoadCondition1 = fieldValue;
                    break;
                case 28:
                    RoadCondition2 = fieldValue;
                    break;
                case 29:
                    Enviroment1 = fieldValue;
                    break;
                case 30:
                    Enviroment2 = fieldValue;
                    break;
                case 31:
                    Vision1 = fieldValue;
                    break;
                case 32:
                    Vision2 = fieldValue;
                    break;
                case 33:
                    Control1 = fieldValue;
                    break;
                case 34:
                    Control2 = fieldValue;
                    break;
                case 35:
                    SiteLocation = fieldValue;
                    break;
                case 36:
                    Character = fieldValue;
                    break;
                case 37:
                    Shoulder = fieldValue;
                    break;
                case 38:
                    FirstEvent = fieldValue;
                    break;
                case 39:
                    SecondEvent = fieldValue;
                    break;
                case 40:
                    FirstAidGivenByName = fieldValue;
                    break;
                case 41:
                    FirstAidGivenByOther = fieldValue;
                    break;
                case 42:
                    FirstAidGivenByCode = fieldValue;
                    break;
                case 43:
                    InjuredTakedTo = fieldValue;
                    break;
                case 44:
                    InjuredTakenBy = fieldValue;
                    break;
                case 45:
                    InvestigationLocation = fieldValue;
                    break;
                case 46:
                    InvestigationComplete = fieldValue;
                    break;
                case 47:
                    ContInvestigationReason = fieldValue;
                    break;
                case 48:
                    PhotosTakenBy = fieldValue;
                    break;
                case 49:
                    HSMVCrashNumber = fieldValue;
                    break;
                case 50:
                    CreatedDate = fieldValue;
                    break;
                case 51:
                    CreatedTime = fieldValue;
                    break;
                case 52:
                    CreatedID = fieldValue;
                    break;
                case 53:
                    ModifiedDate = fieldValue;
                    break;
                case 54:
                    ModifiedID = fieldValue;
                    break;
                case 55:
                    ModifiedTime = fieldValue;
                    break;
                case 56:
                    CityCheck = fieldValue;
                    break;
                case 57:
                    NodeDistanceX = fieldValue;
                    break;
                case 58:
                    DistToInterX = fieldValue;
                    break;
                case 59:
                    FILLER = fieldValue;
                    break;
            }

        }

        /// <summary>
        /// Initialize the data contents of the record
        /// </summary>
        public void tClearRec()
        {
            // Passing "" to every setter leaves each field as full-width spaces with
            // AutoTrimFields off, or as "" with it on.
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                tSetFieldValue(i, (string.Empty));
            }
        }

        /// <summary>
        /// Clone another record into the current one
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Reads the source's tRecBuffer by reflection only when the source's runtime type has
            // the same simple name as this type, then parses that string with this instance's own
            // trim mode. The source's getter pads every field, so the source's AutoTrimFields
            // setting does not change the copied text. A null source, a different type name, or
            // any exception while reading clears this record instead.
            try
            {
                // ReSharper disable InvertIf
                if (sourceRecObj != null)
                // ReSharper restore InvertIf
                {
                    // ReSharper disable InvertIf
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    // ReSharper restore InvertIf
                    {
                        // ReSharper disable RedundantCast
                        this.tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                        // ReSharper restore RedundantCast
                    }
                    else
                    {
                        // Assigning "" makes the first slice in GetField fail, so every field
                        // receives "" and is stored just as tClearRec would store it.
                        this.tRecBuffer = (string.Empty);
                    }
                }
                else
                {
                    // A null source takes the same clearing path.
                    this.tRecBuffer = (string.Empty);
                }
            }
            catch
            {
                // Any exception during the copy, including one from the reflection call, ends in
                // the same cleared state.
                this.tRecBuffer = (string.Empty);
            }
        }

        /// <summary>
        /// Applies the trim mode to a value that already fits its width. Only the setters call it,
        /// after they have cut longer input.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trims both ends, so "  7 " becomes "7".
                return fieldValue.Trim();
            }

            // PadRight only lengthens, so "7" with width 3 becomes "7" followed by two spaces.
            return (fieldValue.PadRight(Convert.ToInt32(fieldLength)));
        }

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each build; otherwise text from an earlier
            // read of tRecBuffer would be left at the front.
            _recordToBuild = (string.Empty);
        }

        /// <summary>
        /// Appends one field to the build buffer. A positive length pads the field to that width
        /// first, while zero or a negative length appends the text as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // PadRight never shortens, so a field longer than fieldLength is appended in full.
                this._recordToBuild += field.PadRight(Convert.ToInt32(fieldLength));
            }
            else
            {
                // The text is appended exactly as passed.
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// The string being parsed by the tRecBuffer setter. PrepGetField sets it and each GetField
        /// call reads it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based position of the next character to slice. The value -1 marks that the split has
        /// ended, after which GetField returns only "".
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            // Kept in a field so that the successive GetField calls in the setter loop all read
            // the same string.
            _recordToSplit = entireRecord;
            // The position is one-based, so GetField subtracts 1 for Substring; starting at 1
            // reads from the first character.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of fieldLength characters and advances the position; a
        /// non-positive length takes the rest of the string. For a 360-character record, CaseNumber
        /// reads characters 0 to 19 and moves the position to 21, and ShortForm reads character 20
        /// and moves it to 22. FILLER finally reads 313 to 359 and moves the position to 361, which
        /// ends the split.
        /// </summary>
        private string GetField(short fieldLength)
        {
            // Returned unchanged once the split has ended.
            string returnField = (string.Empty);
            try
            {
                // After the position becomes -1, no further slicing is tried, so every remaining
                // field gets "".
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch below then returns "" for this field. With a 300-character record,
                        // field 54 at offset 297 needs 7 characters but only 3 remain. That field
                        // and fields 55 to 59 all come back empty rather than partly filled.
                        returnField = this._recordToSplit.Substring((Convert.ToInt32(_nextStartField) - 1), Convert.ToInt32(fieldLength));
                        // Moves the position past this slice. Characters beyond the last field are
                        // never read, so the tail of a longer record is ignored.
                        this._nextStartField += fieldLength;
                        // ReSharper disable InvertIf
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            // The position has just passed the end of the string, so the split is
                            // closed and the next call returns "" without trying a slice.
                            this._nextStartField = -1;
                        }
                        // ReSharper restore InvertIf
                    }
                    else
                    {
                        // Takes everything from the current position to the end of the string.
                        returnField = this._recordToSplit.Substring((Convert.ToInt32(_nextStartField) - 1));
                        this._nextStartField = -1; // nonExistent
                    }
                }
            }
            catch
            {
                // A failed slice also ends the split, so no later field reads from a misaligned
                // position.
                this._nextStartField = -1; // nonExistent
                return (string.Empty);
            }

            return (returnField);
        }

        /// <summary>
        /// Returns the built record. When the record is shorter than smallestLength, it is
        /// right-padded with spaces to that length. A record that is already that long or longer,
        /// or a non-positive smallestLength, returns the buffer unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = (string.Empty);
            // ReSharper disable InvertIf
            if (this._recordToBuild.Length < smallestLength)
            // ReSharper restore InvertIf
            {
                // ReSharper disable InvertIf
                if (smallestLength > 0)
                // ReSharper restore InvertIf
                {
                    // ReSharper disable RedundantAssignment
                    returnRecord = this._recordToBuild.PadRight(Convert.ToInt32(smallestLength)).Substring(0, Convert.ToInt32(smallestLength));
                    // ReSharper restore RedundantAssignment
                }
                else
                {
                    // A zero or negative minimum means no padding is applied.
                    returnRecord = this._recordToBuild;
                }
            }
            else
            {
                // A buffer at or above the minimum is never cut, so a record longer than 360
                // characters would pass through whole.
                returnRecord = this._recordToBuild;
            }
            return returnRecord;
        }

        #endregion
    }
}
