/*
 * Stores the 52 field values and enforces each field's width on assignment. Every setter cuts a
 * value longer than its width down to its leftmost characters, and otherwise hands it to
 * GetAutoTrimmedField, which trims it or right-pads it according to AutoTrimFields. The width
 * written in each setter must stay equal to the matching tFieldLength entry. tRecBuffer pads
 * values to the table width but never shortens them, so a setter that kept a longer value would
 * push every later field out of place.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class PcrVital
    {
        /// <summary>
        /// Backing fields start as string.Empty rather than padded, so an unset getter returns ""
        /// even with AutoTrimFields off; tRecBuffer still pads these values when building.
        /// </summary>
        string _pcrNum = string.Empty;
        string _seq = string.Empty;
        string _takenDate = string.Empty;
        string _takenTime = string.Empty;
        string _obtainedPriorYN = string.Empty;
        string _systolicBP = string.Empty;
        string _diastolicBP = string.Empty;
        string _bpMethod = string.Empty;
        string _pulseRate = string.Empty;
        string _electronicPulseRate = string.Empty;
        string _pulseOx = string.Empty;
        string _pulseRhythm = string.Empty;
        string _respiratoryRate = string.Empty;
        string _respiratoryEffort = string.Empty;
        string _cO2 = string.Empty;
        string _glucoseLevel = string.Empty;
        string _glasgowAge = string.Empty;
        string _glasgowEye = string.Empty;
        string _glasgowVerbal = string.Empty;
        string _glasgowMotor = string.Empty;
        string _glasgowQualifier = string.Empty;
        string _glasgowScore = string.Empty;
        string _temperature = string.Empty;
        string _tempMethod = string.Empty;
        string _responsiveness = string.Empty;
        string _painScale = string.Empty;
        string _strokeScale = string.Empty;
        string _thrombolyticScreen = string.Empty;
        string _apgarColor = string.Empty;
        string _apgarHeartRate = string.Empty;
        string _apgarMuscleTone = string.Empty;
        string _apgarReflex = string.Empty;
        string _apgarRespiratory = string.Empty;
        string _apgarScore = string.Empty;
        string _revisedGCS = string.Empty;
        string _revisedRespiratory = string.Empty;
        string _revisedSystolicBP = string.Empty;
        string _revisedScore = string.Empty;
        string _pediatricAirway = string.Empty;
        string _pediatricCNS = string.Empty;
        string _pediatricWounds = string.Empty;
        string _pediatricSize = string.Empty;
        string _pediatricSkeletal = string.Empty;
        string _pediatricSystolicBP = string.Empty;
        string _pediatricScore = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _filler = string.Empty;
        

        /// <summary>
        /// Field 0, record characters 0-19. A 23-character input keeps its first 20 characters and
        /// skips trimming, even with AutoTrimFields on.
        /// </summary>
        public string pcrNum
        {
            get { return _pcrNum; }
            set
            {
                // value.Length is read first, so a null value throws NullReferenceException here
                // and in every setter below.
                if (value.Length > 20)
                    _pcrNum = value.Substring(0, 20);
                else
                    _pcrNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field 1, characters 20-24. With AutoTrimFields on, "  12" is stored as "12", but "
        /// 12345" (seven characters) is cut to "  123" and keeps its leading spaces, because the
        /// truncation branch never trims.
        /// </summary>
        public string seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 5)
                    _seq = value.Substring(0, 5);
                else
                    _seq = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 2, characters 25-32. Only the length is enforced; the content is not checked.
        /// </summary>
        public string takenDate
        {
            get { return _takenDate; }
            set
            {
                if (value.Length > 8)
                    _takenDate = value.Substring(0, 8);
                else
                    _takenDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 3, characters 33-36; a longer input keeps its first four characters.
        /// </summary>
        public string takenTime
        {
            get { return _takenTime; }
            set
            {
                if (value.Length > 4)
                    _takenTime = value.Substring(0, 4);
                else
                    _takenTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 4, the single character at offset 37; a longer input keeps only its first
        /// character, so "Yes" becomes "Y".
        /// </summary>
        public string obtainedPriorYN
        {
            get { return _obtainedPriorYN; }
            set
            {
                if (value.Length > 1)
                    _obtainedPriorYN = value.Substring(0, 1);
                else
                    _obtainedPriorYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 5, characters 38-40. The value is stored as text with no numeric check, so "1234"
        /// is cut to "123".
        /// </summary>
        public string systolicBP
        {
            get { return _systolicBP; }
            set
            {
                if (value.Length > 3)
                    _systolicBP = value.Substring(0, 3);
                else
                    _systolicBP = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 6, characters 41-43, three characters like systolicBP.
        /// </summary>
        public string diastolicBP
        {
            get { return _diastolicBP; }
            set
            {
                if (value.Length > 3)
                    _diastolicBP = value.Substring(0, 3);
                else
                    _diastolicBP = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 7, characters 44-48.
        /// </summary>
        public string bpMethod
        {
            get { return _bpMethod; }
            set
            {
                if (value.Length > 5)
                    _bpMethod = value.Substring(0, 5);
                else
                    _bpMethod = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 8, characters 49-51.
        /// </summary>
        public string pulseRate
        {
            get { return _pulseRate; }
            set
            {
                if (value.Length > 3)
                    _pulseRate = value.Substring(0, 3);
                else
                    _pulseRate = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 9, characters 52-54.
        /// </summary>
        public string electronicPulseRate
        {
            get { return _electronicPulseRate; }
            set
            {
                if (value.Length > 3)
                    _electronicPulseRate = value.Substring(0, 3);
                else
                    _electronicPulseRate = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 10, characters 55-57.
        /// </summary>
        public string pulseOx
        {
            get { return _pulseOx; }
            set
            {
                if (value.Length > 3)
                    _pulseOx = value.Substring(0, 3);
                else
                    _pulseOx = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 11, characters 58-62.
        /// </summary>
        public string pulseRhythm
        {
            get { return _pulseRhythm; }
            set
            {
                if (value.Length > 5)
                    _pulseRhythm = value.Substring(0, 5);
                else
                    _pulseRhythm = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 12, characters 63-65.
        /// </summary>
        public string respiratoryRate
        {
            get { return _respiratoryRate; }
            set
            {
                if (value.Length > 3)
                    _respiratoryRate = value.Substring(0, 3);
                else
                    _respiratoryRate = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 13, characters 66-70.
        /// </summary>
        public string respiratoryEffort
        {
            get { return _respiratoryEffort; }
            set
            {
                if (value.Length > 5)
                    _respiratoryEffort = value.Substring(0, 5);
                else
                    _respiratoryEffort = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 14, characters 71-73. tFieldName and tFieldByName use the spelling "CO2", matching
        /// this property rather than its backing field.
        /// </summary>
        public string CO2
        {
            get { return _cO2; }
            set
            {
                if (value.Length > 3)
                    _cO2 = value.Substring(0, 3);
                else
                    _cO2 = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 15, characters 74-77.
        /// </summary>
        public string glucoseLevel
        {
            get { return _glucoseLevel; }
            set
            {
                if (value.Length > 4)
                    _glucoseLevel = value.Substring(0, 4);
                else
                    _glucoseLevel = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Fields 16 to 19 (glasgowAge, glasgowEye, glasgowVerbal, glasgowMotor) are one character
        /// each, at offsets 78, 79, 80 and 81.
        /// </summary>
        public string glasgowAge
        {
            get { return _glasgowAge; }
            set
            {
                if (value.Length > 1)
                    _glasgowAge = value.Substring(0, 1);
                else
                    _glasgowAge = GetAutoTrimmedField(value, 1);
            }
        }

        public string glasgowEye
        {
            get { return _glasgowEye; }
            set
            {
                if (value.Length > 1)
                    _glasgowEye = value.Substring(0, 1);
                else
                    _glasgowEye = GetAutoTrimmedField(value, 1);
            }
        }

        public string glasgowVerbal
        {
            get { return _glasgowVerbal; }
            set
            {
                if (value.Length > 1)
                    _glasgowVerbal = value.Substring(0, 1);
                else
                    _glasgowVerbal = GetAutoTrimmedField(value, 1);
            }
        }

        public string glasgowMotor
        {
            get { return _glasgowMotor; }
            set
            {
                if (value.Length > 1)
                    _glasgowMotor = value.Substring(0, 1);
                else
                    _glasgowMotor = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 20, characters 82-86.
        /// </summary>
        public string glasgowQualifier
        {
            get { return _glasgowQualifier; }
            set
            {
                if (value.Length > 5)
                    _glasgowQualifier = value.Substring(0, 5);
                else
                    _glasgowQualifier = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 21, characters 87-88; a three-character text such as "100" is cut to "10".
        /// </summary>
        public string glasgowScore
        {
            get { return _glasgowScore; }
            set
            {
                if (value.Length > 2)
                    _glasgowScore = value.Substring(0, 2);
                else
                    _glasgowScore = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 22, characters 89-93; a six-character text such as "101.25" is cut to "101.2".
        /// </summary>
        public string temperature
        {
            get { return _temperature; }
            set
            {
                if (value.Length > 5)
                    _temperature = value.Substring(0, 5);
                else
                    _temperature = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 23, characters 94-98.
        /// </summary>
        public string tempMethod
        {
            get { return _tempMethod; }
            set
            {
                if (value.Length > 5)
                    _tempMethod = value.Substring(0, 5);
                else
                    _tempMethod = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 24, characters 99-103.
        /// </summary>
        public string responsiveness
        {
            get { return _responsiveness; }
            set
            {
                if (value.Length > 5)
                    _responsiveness = value.Substring(0, 5);
                else
                    _responsiveness = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 25, characters 104-105.
        /// </summary>
        public string painScale
        {
            get { return _painScale; }
            set
            {
                if (value.Length > 2)
                    _painScale = value.Substring(0, 2);
                else
                    _painScale = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 26, characters 106-110.
        /// </summary>
        public string strokeScale
        {
            get { return _strokeScale; }
            set
            {
                if (value.Length > 5)
                    _strokeScale = value.Substring(0, 5);
                else
                    _strokeScale = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 27, characters 111-115.
        /// </summary>
        public string thrombolyticScreen
        {
            get { return _thrombolyticScreen; }
            set
            {
                if (value.Length > 5)
                    _thrombolyticScreen = value.Substring(0, 5);
                else
                    _thrombolyticScreen = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 28, characters 116-117. It is two characters wide, unlike the four one-character
        /// fields 29-32 that follow at offsets 118-121.
        /// </summary>
        public string apgarColor
        {
            get { return _apgarColor; }
            set
            {
                if (value.Length > 2)
                    _apgarColor = value.Substring(0, 2);
                else
                    _apgarColor = GetAutoTrimmedField(value, 2);
            }
        }

        public string apgarHeartRate
        {
            get { return _apgarHeartRate; }
            set
            {
                if (value.Length > 1)
                    _apgarHeartRate = value.Substring(0, 1);
                else
                    _apgarHeartRate = GetAutoTrimmedField(value, 1);
            }
        }

        public string apgarMuscleTone
        {
            get { return _apgarMuscleTone; }
            set
            {
                if (value.Length > 1)
                    _apgarMuscleTone = value.Substring(0, 1);
                else
                    _apgarMuscleTone = GetAutoTrimmedField(value, 1);
            }
        }

        public string apgarReflex
        {
            get { return _apgarReflex; }
            set
            {
                if (value.Length > 1)
                    _apgarReflex = value.Substring(0, 1);
                else
                    _apgarReflex = GetAutoTrimmedField(value, 1);
            }
        }

        public string apgarRespiratory
        {
            get { return _apgarRespiratory; }
            set
            {
                if (value.Length > 1)
                    _apgarRespiratory = value.Substring(0, 1);
                else
                    _apgarRespiratory = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 33, characters 122-123.
        /// </summary>
        public string apgarScore
        {
            get { return _apgarScore; }
            set
            {
                if (value.Length > 2)
                    _apgarScore = value.Substring(0, 2);
                else
                    _apgarScore = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Fields 34-36 are one character each, at offsets 124, 125 and 126.
        /// </summary>
        public string revisedGCS
        {
            get { return _revisedGCS; }
            set
            {
                if (value.Length > 1)
                    _revisedGCS = value.Substring(0, 1);
                else
                    _revisedGCS = GetAutoTrimmedField(value, 1);
            }
        }

        public string revisedRespiratory
        {
            get { return _revisedRespiratory; }
            set
            {
                if (value.Length > 1)
                    _revisedRespiratory = value.Substring(0, 1);
                else
                    _revisedRespiratory = GetAutoTrimmedField(value, 1);
            }
        }

        public string revisedSystolicBP
        {
            get { return _revisedSystolicBP; }
            set
            {
                if (value.Length > 1)
                    _revisedSystolicBP = value.Substring(0, 1);
                else
                    _revisedSystolicBP = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 37, characters 127-128.
        /// </summary>
        public string revisedScore
        {
            get { return _revisedScore; }
            set
            {
                if (value.Length > 2)
                    _revisedScore = value.Substring(0, 2);
                else
                    _revisedScore = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Fields 38-44 are two characters each and run from offset 129 through 142.
        /// </summary>
        public string pediatricAirway
        {
            get { return _pediatricAirway; }
            set
            {
                if (value.Length > 2)
                    _pediatricAirway = value.Substring(0, 2);
                else
                    _pediatricAirway = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricCNS
        {
            get { return _pediatricCNS; }
            set
            {
                if (value.Length > 2)
                    _pediatricCNS = value.Substring(0, 2);
                else
                    _pediatricCNS = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricWounds
        {
            get { return _pediatricWounds; }
            set
            {
                if (value.Length > 2)
                    _pediatricWounds = value.Substring(0, 2);
                else
                    _pediatricWounds = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricSize
        {
            get { return _pediatricSize; }
            set
            {
                if (value.Length > 2)
                    _pediatricSize = value.Substring(0, 2);
                else
                    _pediatricSize = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricSkeletal
        {
            get { return _pediatricSkeletal; }
            set
            {
                if (value.Length > 2)
                    _pediatricSkeletal = value.Substring(0, 2);
                else
                    _pediatricSkeletal = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricSystolicBP
        {
            get { return _pediatricSystolicBP; }
            set
            {
                if (value.Length > 2)
                    _pediatricSystolicBP = value.Substring(0, 2);
                else
                    _pediatricSystolicBP = GetAutoTrimmedField(value, 2);
            }
        }

        public string pediatricScore
        {
            get { return _pediatricScore; }
            set
            {
                if (value.Length > 2)
                    _pediatricScore = value.Substring(0, 2);
                else
                    _pediatricScore = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 45, characters 143-150.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 46, characters 151-154.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 47, characters 155-161.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 48, characters 162-169.
        /// </summary>
        public string modifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 49, characters 170-173.
        /// </summary>
        public string modifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 50, characters 174-180.
        /// </summary>
        public string modifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 51, the last 500 characters (181-680). With AutoTrimFields off, even an empty
        /// value is stored as 500 spaces once assigned, as tClearRec does.
        /// </summary>
        public string filler
        {
            get { return _filler; }
            set
            {
                // Keeping at most 500 characters holds the built record at exactly 681 characters.
                if (value.Length > 500)
                    _filler = value.Substring(0, 500);
                else
                    _filler = GetAutoTrimmedField(value, 500);
            }
        }
        
    }
}
