/*
 * Holds one crash-control record of 36 text fields and converts it to and from a fixed-width
 * string of 221 characters. Each field has a property that caps its value at that field's width.
 * Four index-based switch tables (name, index by name, start offset, width) and get/set-by-index
 * dispatchers let code walk the same field order generically. The tRecBuffer getter pads every
 * field to its width and joins them in index order; its setter reads a string back field by field
 * with a moving cursor and assigns each piece through the properties. AutoTrimFields decides
 * whether stored values are right-padded to width or trimmed, and changing it re-runs that round
 * trip over the current values.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field order is the index 0–35 used in every switch below. The property widths, tFieldLength
    /// and tFieldStartPosition must agree, because serialization to a record string walks fields by
    /// index and width only. Because the class is marked serializable, the scratch fields used
    /// while building or splitting a record are serialized along with the field values.
    /// </summary>
    [Serializable()]
    public class AcNJCtrl : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Dispose only flips this flag; no field value is cleared or released.
        /// </summary>
        private bool _disposed = false;

        // Increment this when changes are made to this file.
        private short _fixedRecordLength = 221;
        /// <summary>
        /// Must equal the number of cases 0–35 in each switch table, since tRecBuffer and tClearRec
        /// loop from 0 to this count minus one. The widths in tFieldLength add up to 221, the fixed
        /// record length above, and that sum is what keeps the built record exactly that long.
        /// </summary>
        private int _fieldCount = 36;

        /// <summary>
        /// The string being split by the tRecBuffer setter; PrepGetField sets it and GetField reads
        /// from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField read begins. It becomes -1
        /// once the record is exhausted or a read fails, after which every further GetField returns
        /// an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates padded fields during the tRecBuffer getter; PrepAddToRecord resets it and
        /// GetRecord returns it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// When false, setters right-pad shorter values to the field width; when true, they store
        /// the value trimmed, so getters may return fewer characters than the width.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must be stored before the self-assignment below, because that round
                // trip re-runs every setter through GetAutoTrimmedField under the new setting.
                // Turning it on trims current values; turning it off pads them back to width. For
                // example, a MunicipalCode of "AB  " is rebuilt into the record, split back out as
                // "AB  ", and stored as "AB".
                _autoTrimFields = value;
                // Force Proper formatting
                tRecBuffer = tRecBuffer;
            }
        }

        // Fields for this action
        private string _accidentNum = String.Empty; // (var string) *** PRIMARY KEY ***
        //	 Formatted Accident Number (see AC_MISC file where ORIG_ACCIDENT_NUM = CNTY & TOD1 & SEQ_NUM & FILE_NUM & ACC_YEAR & ACC_MONTH & ACC_DAY & ACC_TIME) "9999-99999-999-99"
        private string _fatalityYN = String.Empty; // (var string) 
        //	 Fatality Flag ("Y" or "N")
        private string _reportableYN = String.Empty; // (var string) 
        //	 Is Crash reportable? (5 or more funded vehicles OR 1 or more injuries OR 1 or more fetalities)
        private string _reportChangeYN = String.Empty; // (var string) 
        //	 Was Accident reportable but changed to a non-reportable propertly damage only crash? (5 or more funded vehicles AND 1 or more injuries AND 0 fatalities)
        private string _municipalCode = String.Empty; // (var string) 
        //	 An NJDOT municipality code
        private string _totalKilled = String.Empty; // (var string) 
        //	 How many people killed
        private string _totalInjured = String.Empty; // (var string) 
        //	 How many people injured??
        private string _locSpeedLimit = String.Empty; // (var string) 
        //	 Location Speed Limit
        private string _locMilepost = String.Empty; // (var string) 
        //	 Location Milepost Text
        private string _locRouteNum = String.Empty; // (var string) 
        //	 Location Route Number
        private string _locDirection = String.Empty; // (var string) 
        //	 Location Direction
        private string _locDistance = String.Empty; // (var string) 
        //	 Location Distance
        private string _locMeasure = String.Empty; // (var string) 
        //	 Location Measure
        private string _intersectDirection = String.Empty; // (var string) 
        //	 Intersect Direction
        private string _intersectSpeedLimit = String.Empty; // (var string) 
        //	 Intersect Speed Limit
        private string _roadDividedBy = String.Empty; // (var string) 
        //	 Road Divided By
        private string _trafficZone = String.Empty; // (var string) 
        //	 Traffic Zone
        private string _lightCondition = String.Empty; // (var string) 
        //	 Light Condition
        private string _roadSystem = String.Empty; // (var string) 
        //	 Road System
        private string _roadCharacter = String.Empty; // (var string) 
        //	 Road Character
        private string _roadSurfaceType = String.Empty; // (var string) 
        //	 Road Surface Type
        private string _roadSurfaceCond = String.Empty; // (var string) 
        //	 Road Surface Condition
        private string _environmentCond = String.Empty; // (var string) 
        //	 Environment Conditions
        private string _crashType = String.Empty; // (var string) 
        //	 Crash Type
        private string _createdDate = String.Empty; // (var string) 
        //	 Date this Record was originally created YYYYMMDD
        private string _createdTime = String.Empty; // (var string) 
        //	 Time this Record was originally created (HH:MM)
        private string _createdID = String.Empty; // (var string) 
        //	 Creating User's ID
        private string _modifiedDate = String.Empty; // (var string) 
        //	 Date this Record was last modified YYYYMMDD
        private string _modifiedTime = String.Empty; // (var string) 
        //	 Time this Record was last modified (HH:MM)
        private string _modifiedID = String.Empty; // (var string) 
        //	 Modifying User's ID
        private string _crashStatus = String.Empty; // (var string) 
        //	 Status of Crash in NJDOT
        private string _stationPrecinct = String.Empty; // (var string) 
        //	 Station/Precinct ORI Number
        private string _roadCharAlignment = String.Empty; // (var string) 
        //	 Road Characteristics - Alignment
        private string _roadCharGrade = String.Empty; // (var string) 
        //	 Road Characteristics - Grade
        private string _firstHarmfulEvent = String.Empty; // (var string) 
        //	 First Harmful Event
        private string _filler = String.Empty; // (var string) 
        //	 (UNUSED)

        public AcNJCtrl() { }

        /// <summary>
        /// Field 0, record offsets 0–19. Like every property below, the setter cuts a value longer
        /// than the width to its leading characters without trimming, and passes anything else
        /// through GetAutoTrimmedField. The value must not be null, since its Length is read first.
        /// </summary>
        public string AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                // Example with width 20 and AutoTrimFields on: a 22-character value keeps its
                // first 20 characters, including any spaces among them, while "  1234  " is stored
                // as "1234".
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, offset 20, one character. A value such as "Yes" is stored as "Y", and an empty
        /// value becomes a single space unless AutoTrimFields is on.
        /// </summary>
        public string FatalityYN
        {
            get { return _fatalityYN; }
            set
            {
                if (value.Length > 1)
                {
                    _fatalityYN = value.Substring(0, 1);
                }
                else
                {
                    _fatalityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 2, offset 21, one character, with the same truncation as FatalityYN.
        /// </summary>
        public string ReportableYN
        {
            get { return _reportableYN; }
            set
            {
                if (value.Length > 1)
                {
                    _reportableYN = value.Substring(0, 1);
                }
                else
                {
                    _reportableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 3, offset 22, one character.
        /// </summary>
        public string ReportChangeYN
        {
            get { return _reportChangeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _reportChangeYN = value.Substring(0, 1);
                }
                else
                {
                    _reportChangeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 4, offsets 23–26. With AutoTrimFields off, "12" is stored as "12" plus two spaces,
        /// and "123456" is cut to "1234".
        /// </summary>
        public string MunicipalCode
        {
            get { return _municipalCode; }
            set
            {
                if (value.Length > 4)
                {
                    _municipalCode = value.Substring(0, 4);
                }
                else
                {
                    _municipalCode = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 5, offsets 27–28. The count is held as text, so a value of three or more digits
        /// keeps only its first two: "105" is stored as "10".
        /// </summary>
        public string TotalKilled
        {
            get { return _totalKilled; }
            set
            {
                if (value.Length > 2)
                {
                    _totalKilled = value.Substring(0, 2);
                }
                else
                {
                    _totalKilled = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 6, offsets 29–30, two-character text cut the same way as TotalKilled.
        /// </summary>
        public string TotalInjured
        {
            get { return _totalInjured; }
            set
            {
                if (value.Length > 2)
                {
                    _totalInjured = value.Substring(0, 2);
                }
                else
                {
                    _totalInjured = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 7, offsets 31–32, two characters.
        /// </summary>
        public string LocSpeedLimit
        {
            get { return _locSpeedLimit; }
            set
            {
                if (value.Length > 2)
                {
                    _locSpeedLimit = value.Substring(0, 2);
                }
                else
                {
                    _locSpeedLimit = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 8, offsets 33–37, five characters; "123.45" is stored as "123.4".
        /// </summary>
        public string LocMilepost
        {
            get { return _locMilepost; }
            set
            {
                if (value.Length > 5)
                {
                    _locMilepost = value.Substring(0, 5);
                }
                else
                {
                    _locMilepost = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 9, offsets 38–42, five characters.
        /// </summary>
        public string LocRouteNum
        {
            get { return _locRouteNum; }
            set
            {
                if (value.Length > 5)
                {
                    _locRouteNum = value.Substring(0, 5);
                }
                else
                {
                    _locRouteNum = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 10, offset 43, one character.
        /// </summary>
        public string LocDirection
        {
            get { return _locDirection; }
            set
            {
                if (value.Length > 1)
                {
                    _locDirection = value.Substring(0, 1);
                }
                else
                {
                    _locDirection = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 11, offsets 44–49, six characters.
        /// </summary>
        public string LocDistance
        {
            get { return _locDistance; }
            set
            {
                if (value.Length > 6)
                {
                    _locDistance = value.Substring(0, 6);
                }
                else
                {
                    _locDistance = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 12, offset 50, one character.
        /// </summary>
        public string LocMeasure
        {
            get { return _locMeasure; }
            set
            {
                if (value.Length > 1)
                {
                    _locMeasure = value.Substring(0, 1);
                }
                else
                {
                    _locMeasure = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 13, offset 51, one character.
        /// </summary>
        public string IntersectDirection
        {
            get { return _intersectDirection; }
            set
            {
                if (value.Length > 1)
                {
                    _intersectDirection = value.Substring(0, 1);
                }
                else
                {
                    _intersectDirection = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 14, offsets 52–53; it begins a run of two-character fields that lasts through
        /// CrashType.
        /// </summary>
        public string IntersectSpeedLimit
        {
            get { return _intersectSpeedLimit; }
            set
            {
                if (value.Length > 2)
                {
                    _intersectSpeedLimit = value.Substring(0, 2);
                }
                else
                {
                    _intersectSpeedLimit = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 15, offsets 54–55.
        /// </summary>
        public string RoadDividedBy
        {
            get { return _roadDividedBy; }
            set
            {
                if (value.Length > 2)
                {
                    _roadDividedBy = value.Substring(0, 2);
                }
                else
                {
                    _roadDividedBy = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 16, offsets 56–57.
        /// </summary>
        public string TrafficZone
        {
            get { return _trafficZone; }
            set
            {
                if (value.Length > 2)
                {
                    _trafficZone = value.Substring(0, 2);
                }
                else
                {
                    _trafficZone = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17, offsets 58–59.
        /// </summary>
        public string LightCondition
        {
            get { return _lightCondition; }
            set
            {
                if (value.Length > 2)
                {
                    _lightCondition = value.Substring(0, 2);
                }
                else
                {
                    _lightCondition = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 18, offsets 60–61.
        /// </summary>
        public string RoadSystem
        {
            get { return _roadSystem; }
            set
            {
                if (value.Length > 2)
                {
                    _roadSystem = value.Substring(0, 2);
                }
                else
                {
                    _roadSystem = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 19, offsets 62–63.
        /// </summary>
        public string RoadCharacter
        {
            get { return _roadCharacter; }
            set
            {
                if (value.Length > 2)
                {
                    _roadCharacter = value.Substring(0, 2);
                }
                else
                {
                    _roadCharacter = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 20, offsets 64–65.
        /// </summary>
        public string RoadSurfaceType
        {
            get { return _roadSurfaceType; }
            set
            {
                if (value.Length > 2)
                {
                    _roadSurfaceType = value.Substring(0, 2);
                }
                else
                {
                    _roadSurfaceType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 21, offsets 66–67.
        /// </summary>
        public string RoadSurfaceCond
        {
            get { return _roadSurfaceCond; }
            set
            {
                if (value.Length > 2)
                {
                    _roadSurfaceCond = value.Substring(0, 2);
                }
                else
                {
                    _roadSurfaceCond = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 22, offsets 68–69.
        /// </summary>
        public string EnvironmentCond
        {
            get { return _environmentCond; }
            set
            {
                if (value.Length > 2)
                {
                    _environmentCond = value.Substring(0, 2);
                }
                else
                {
                    _environmentCond = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 23, offsets 70–71, the last of the two-character run that starts at field 14.
        /// </summary>
        public string CrashType
        {
            get { return _crashType; }
            set
            {
                if (value.Length > 2)
                {
                    _crashType = value.Substring(0, 2);
                }
                else
                {
                    _crashType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 24, offsets 72–79. An eight-character YYYYMMDD value fills it exactly, and nothing
        /// here checks that the text is a valid date.
        /// </summary>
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

        /// <summary>
        /// Field 25, offsets 80–83, four characters; a five-character value such as "12:30" is
        /// stored as "12:3".
        /// </summary>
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

        /// <summary>
        /// Field 26, offsets 84–90, seven characters.
        /// </summary>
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

        /// <summary>
        /// Field 27, offsets 91–98, the same eight-character layout as CreatedDate.
        /// </summary>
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

        /// <summary>
        /// Field 28, offsets 99–102, four characters, cut the same way as CreatedTime.
        /// </summary>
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

        /// <summary>
        /// Field 29, offsets 103–109, seven characters.
        /// </summary>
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

        /// <summary>
        /// Field 30, offset 110, one character.
        /// </summary>
        public string CrashStatus
        {
            get { return _crashStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _crashStatus = value.Substring(0, 1);
                }
                else
                {
                    _crashStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 31, offsets 111–120, ten characters.
        /// </summary>
        public string StationPrecinct
        {
            get { return _stationPrecinct; }
            set
            {
                if (value.Length > 10)
                {
                    _stationPrecinct = value.Substring(0, 10);
                }
                else
                {
                    _stationPrecinct = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 32, offsets 121–122.
        /// </summary>
        public string RoadCharAlignment
        {
            get { return _roadCharAlignment; }
            set
            {
                if (value.Length > 2)
                {
                    _roadCharAlignment = value.Substring(0, 2);
                }
                else
                {
                    _roadCharAlignment = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 33, offsets 123–124.
        /// </summary>
        public string RoadCharGrade
        {
            get { return _roadCharGrade; }
            set
            {
                if (value.Length > 2)
                {
                    _roadCharGrade = value.Substring(0, 2);
                }
                else
                {
                    _roadCharGrade = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 34, offsets 125–126.
        /// </summary>
        public string FirstHarmfulEvent
        {
            get { return _firstHarmfulEvent; }
            set
            {
                if (value.Length > 2)
                {
                    _firstHarmfulEvent = value.Substring(0, 2);
                }
                else
                {
                    _firstHarmfulEvent = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 35, offsets 127–220, 94 characters. As the last field it ends exactly at the fixed
        /// record length of 221.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 94)
                {
                    _filler = value.Substring(0, 94);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 94);
                }
            }
        }

        /// <summary>
        /// Marks the object disposed and tells the garbage collector not to finalize it; field
        /// values are left as they are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Sets the flag only on the first call, so repeated Dispose calls change nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field index to the name of its property; any index outside 0–35 returns an empty
        /// string. The tRecBuffer loops compare these names with "VarPortion" to choose how each
        /// field is written and read.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "FatalityYN";
                case 2:
                    return "ReportableYN";
                case 3:
                    return "ReportChangeYN";
                case 4:
                    return "MunicipalCode";
                case 5:
                    return "TotalKilled";
                case 6:
                    return "TotalInjured";
                case 7:
                    return "LocSpeedLimit";
                case 8:
                    return "LocMilepost";
                case 9:
                    return "LocRouteNum";
                case 10:
                    return "LocDirection";
                case 11:
                    return "LocDistance";
                case 12:
                    return "LocMeasure";
                case 13:
                    return "IntersectDirection";
                case 14:
                    return "IntersectSpeedLimit";
                case 15:
                    return "RoadDividedBy";
                case 16:
                    return "TrafficZone";
                case 17:
                    return "LightCondition";
                case 18:
                    return "RoadSystem";
                case 19:
                    return "RoadCharacter";
                case 20:
                    return "RoadSurfaceType";
                case 21:
                    return "RoadSurfaceCond";
                case 22:
                    return "EnvironmentCond";
                case 23:
                    return "CrashType";
                case 24:
                    return "CreatedDate";
                case 25:
                    return "CreatedTime";
                case 26:
                    return "CreatedID";
                case 27:
                    return "ModifiedDate";
                case 28:
                    return "ModifiedTime";
                case 29:
                    return "ModifiedID";
                case 30:
                    return "CrashStatus";
                case 31:
                    return "StationPrecinct";
                case 32:
                    return "RoadCharAlignment";
                case 33:
                    return "RoadCharGrade";
                case 34:
                    return "FirstHarmfulEvent";
                case 35:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. The match is an exact, case-sensitive comparison, so
        /// "accidentnum" returns -1, as does any unknown name; a null name also falls to the
        /// default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "FatalityYN":
                    return 1;
                case "ReportableYN":
                    return 2;
                case "ReportChangeYN":
                    return 3;
                case "MunicipalCode":
                    return 4;
                case "TotalKilled":
                    return 5;
                case "TotalInjured":
                    return 6;
                case "LocSpeedLimit":
                    return 7;
                case "LocMilepost":
                    return 8;
                case "LocRouteNum":
                    return 9;
                case "LocDirection":
                    return 10;
                case "LocDistance":
                    return 11;
                case "LocMeasure":
                    return 12;
                case "IntersectDirection":
                    return 13;
                case "IntersectSpeedLimit":
                    return 14;
                case "RoadDividedBy":
                    return 15;
                case "TrafficZone":
                    return 16;
                case "LightCondition":
                    return 17;
                case "RoadSystem":
                    return 18;
                case "RoadCharacter":
                    return 19;
                case "RoadSurfaceType":
                    return 20;
                case "RoadSurfaceCond":
                    return 21;
                case "EnvironmentCond":
                    return 22;
                case "CrashType":
                    return 23;
                case "CreatedDate":
                    return 24;
                case "CreatedTime":
                    return 25;
                case "CreatedID":
                    return 26;
                case "ModifiedDate":
                    return 27;
                case "ModifiedTime":
                    return 28;
                case "ModifiedID":
                    return 29;
                case "CrashStatus":
                    return 30;
                case "StationPrecinct":
                    return 31;
                case "RoadCharAlignment":
                    return 32;
                case "RoadCharGrade":
                    return 33;
                case "FirstHarmfulEvent":
                    return 34;
                case "Filler":
                    return 35;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns each field's 0-based offset within the record, which is the sum of the widths of
        /// all lower-numbered fields: field 4 starts at 20 + 1 + 1 + 1 = 23. Out-of-range indexes
        /// return 0, the same as field 0. tRecBuffer does not read these offsets but walks fields
        /// in order by width, so this table must be kept in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {

            // Fields that are not used have their position set to zero.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 27;
                case 6:
                    return 29;
                case 7:
                    return 31;
                case 8:
                    return 33;
                case 9:
                    return 38;
                case 10:
                    return 43;
                case 11:
                    return 44;
                case 12:
                    return 50;
                case 13:
                    return 51;
                case 14:
                    return 52;
                case 15:
                    return 54;
                case 16:
                    return 56;
                case 17:
                    return 58;
                case 18:
                    return 60;
                case 19:
                    return 62;
                case 20:
                    return 64;
                case 21:
                    return 66;
                case 22:
                    return 68;
                case 23:
                    return 70;
                case 24:
                    return 72;
                case 25:
                    return 80;
                case 26:
                    return 84;
                case 27:
                    return 91;
                case 28:
                    return 99;
                case 29:
                    return 103;
                case 30:
                    return 110;
                case 31:
                    return 111;
                case 32:
                    return 121;
                case 33:
                    return 123;
                case 34:
                    return 125;
                case 35:
                    return 127;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Width in characters of each field. These must match the caps in the property setters,
        /// and together they add to 221. An index outside 0–35 returns 0, which GetField would
        /// treat as a request for the rest of the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 4;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 5;
                case 9:
                    return 5;
                case 10:
                    return 1;
                case 11:
                    return 6;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 2;
                case 15:
                    return 2;
                case 16:
                    return 2;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 2;
                case 21:
                    return 2;
                case 22:
                    return 2;
                case 23:
                    return 2;
                case 24:
                    return 8;
                case 25:
                    return 4;
                case 26:
                    return 7;
                case 27:
                    return 8;
                case 28:
                    return 4;
                case 29:
                    return 7;
                case 30:
                    return 1;
                case 31:
                    return 10;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 2;
                case 35:
                    return 94;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value through its property, so with AutoTrimFields on it may be
        /// shorter than the width; any index outside 0–35 returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AccidentNum;
                case 1:
                    return FatalityYN;
                case 2:
                    return ReportableYN;
                case 3:
                    return ReportChangeYN;
                case 4:
                    return MunicipalCode;
                case 5:
                    return TotalKilled;
                case 6:
                    return TotalInjured;
                case 7:
                    return LocSpeedLimit;
                case 8:
                    return LocMilepost;
                case 9:
                    return LocRouteNum;
                case 10:
                    return LocDirection;
                case 11:
                    return LocDistance;
                case 12:
                    return LocMeasure;
                case 13:
                    return IntersectDirection;
                case 14:
                    return IntersectSpeedLimit;
                case 15:
                    return RoadDividedBy;
                case 16:
                    return TrafficZone;
                case 17:
                    return LightCondition;
                case 18:
                    return RoadSystem;
                case 19:
                    return RoadCharacter;
                case 20:
                    return RoadSurfaceType;
                case 21:
                    return RoadSurfaceCond;
                case 22:
                    return EnvironmentCond;
                case 23:
                    return CrashType;
                case 24:
                    return CreatedDate;
                case 25:
                    return CreatedTime;
                case 26:
                    return CreatedID;
                case 27:
                    return ModifiedDate;
                case 28:
                    return ModifiedTime;
                case 29:
                    return ModifiedID;
                case 30:
                    return CrashStatus;
                case 31:
                    return StationPrecinct;
                case 32:
                    return RoadCharAlignment;
                case 33:
                    return RoadCharGrade;
                case 34:
                    return FirstHarmfulEvent;
                case 35:
                    return Filler;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Assigns through the property setter so that truncation and padding apply; an index
        /// outside 0–35 is ignored. A null fieldValue fails at the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    FatalityYN = fieldValue;
                    break;
                case 2:
                    ReportableYN = fieldValue;
                    break;
                case 3:
                    ReportChangeYN = fieldValue;
                    break;
                case 4:
                    MunicipalCode = fieldValue;
                    break;
                case 5:
                    TotalKilled = fieldValue;
                    break;
                case 6:
                    TotalInjured = fieldValue;
                    break;
                case 7:
                    LocSpeedLimit = fieldValue;
                    break;
                case 8:
                    LocMilepost = fieldValue;
                    break;
                case 9:
                    LocRouteNum = fieldValue;
                    break;
                case 10:
                    LocDirection = fieldValue;
                    break;
                case 11:
                    LocDistance = fieldValue;
                    break;
                case 12:
                    LocMeasure = fieldValue;
                    break;
                case 13:
                    IntersectDirection = fieldValue;
                    break;
                case 14:
                    IntersectSpeedLimit = fieldValue;
                    break;
                case 15:
                    RoadDividedBy = fieldValue;
                    break;
                case 16:
                    TrafficZone = fieldValue;
                    break;
                case 17:
                    LightCondition = fieldValue;
                    break;
                case 18:
                    RoadSystem = fieldValue;
                    break;
                case 19:
                    RoadCharacter = fieldValue;
                    break;
                case 20:
                    RoadSurfaceType = fieldValue;
                    break;
                case 21:
                    RoadSurfaceCond = fieldValue;
                    break;
                case 22:
                    EnvironmentCond = fieldValue;
                    break;
                case 23:
                    CrashType = fieldValue;
                    break;
                case 24:
                    CreatedDate = fieldValue;
                    break;
                case 25:
                    CreatedTime = fieldValue;
                    break;
                case 26:
                    CreatedID = fieldValue;
                    break;
                case 27:
                    ModifiedDate = fieldValue;
                    break;
                case 28:
                    ModifiedTime = fieldValue;
                    break;
                case 29:
                    ModifiedID = fieldValue;
                    break;
                case 30:
                    CrashStatus = fieldValue;
                    break;
                case 31:
                    StationPrecinct = fieldValue;
                    break;
                case 32:
                    RoadCharAlignment = fieldValue;
                    break;
                case 33:
                    RoadCharGrade = fieldValue;
                    break;
                case 34:
                    FirstHarmfulEvent = fieldValue;
                    break;
                case 35:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reading builds the 221-character record from current values; writing splits a record
        /// string back into the fields. Both walk indexes 0–35 in order, so the field sequence in
        /// the switch tables is the record layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears whatever an earlier read left in the buffer, so the record is rebuilt
                // from scratch.
                PrepAddToRecord();
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    // None of the 36 names is "VarPortion", so every field is padded to its fixed
                    // width here. A field with that name would be appended at its own length and,
                    // on read, would take the rest of the record.
                    if (this.tFieldName(counter) != "VarPortion")
                    {
                        // PadRight only lengthens, and setters never store more than the width, so
                        // each field contributes exactly its width. Passing -1 tells AddToRecord
                        // not to pad again.
                        this.AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)), -1);
                    }
                    else if (this.tFieldName(counter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(counter), -1);
                    }
                }
                // The built string is already 221 characters by this point, so GetRecord returns
                // it unchanged; it would pad only if the widths summed to less.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character, and each field then consumes its width
                // in order. In a record shorter than 221 characters, the field that runs past the
                // end and every later field come back empty. With 25 characters, fields 0–3 read
                // 23 characters, field 4 needs offsets 23–26, that substring fails, and fields
                // 4–35 receive empty strings. Characters beyond 221 are never read.
                this.PrepGetField(value);
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    if (this.tFieldName(counter) != "VarPortion")
                    {
                        // Each value goes through tSetFieldValue, so an empty string from an
                        // exhausted record becomes spaces of the field width unless AutoTrimFields
                        // is on.
                        this.tSetFieldValue(counter, this.GetField(this.tFieldLength(counter)));
                    }
                    else if (this.tFieldName(counter) == "VarPortion")
                    {
                        this.tSetFieldValue(counter, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Minimum length to which GetRecord pads the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Upper bound for every index loop in this class.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter. Afterward each field holds spaces of its
        /// width, or an empty string if AutoTrimFields is on; the tRecBuffer getter yields 221
        /// spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
            {
                this.tSetFieldValue(counter, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing that
        /// string into this object, so the values pass through this object's setters and its own
        /// AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace. If a different type
                    // with the same name is passed, reading this type's tRecBuffer property from
                    // it throws, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null source, a differently named type and any exception all end the
                        // same way: parsing an empty string leaves every field empty.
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
        /// Callers reach this only with values no longer than the width. With trimming off, "7" at
        /// width 2 becomes "7 "; with it on, " 7 " becomes "7". Trim removes whitespace from both
        /// ends, so leading spaces are lost as well.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise fields would be appended
        /// after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width before appending it; zero or a negative
        /// length appends it as given. PadRight never shortens, so an over-long field would
        /// lengthen the record.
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

        /// <summary>
        /// Starting the cursor at 1 makes GetField use 1-based positions, which is why one is
        /// subtracted before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns everything that is left. Once the cursor is -1, it returns an empty string
        /// without touching the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldText = String.Empty;
            try
            {
                // A cursor of -1 means an earlier read reached the end or failed.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldText = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Trace for a 221-character record: field 35 starts at position 128, reads
                        // offsets 127–220, and moves the cursor to 222, which is past the end, so
                        // the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldText = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring that runs past the end, or a null record, lands here. The partial
                // field is dropped rather than returned short, and every later read returns empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return fieldText;
        }

        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record that is already that long
        /// or longer is returned whole, and a smallestLength of zero or less turns padding off.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordText = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordText = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordText = _recordToBuild;
                }
            }
            else
            {
                recordText = _recordToBuild;
            }
            return recordText;
        }
    }
}
