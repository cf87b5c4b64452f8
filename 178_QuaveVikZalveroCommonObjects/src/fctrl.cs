/*
 * Holds one 550-character fixed-width record as 54 string fields and converts between the record
 * and the fields. Each field has a property whose setter cuts the value to the field's width and
 * then, depending on AutoTrimFields, either trims it or right-pads it to that width. Index-keyed
 * tables give each field's name, offset, width and value, and tSetFieldValue writes by index, so
 * callers can loop over fields 0 to 53. Reading tRecBuffer joins the padded values in index order;
 * writing it slices the input by the same widths with a cursor and passes each slice back through
 * the setters.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the type is marked serializable, the parse cursor, the text being parsed and the
    /// build buffer are serialized along with the field values and the trim flag.
    /// </summary>
    [Serializable]
    public class fctrl : IDisposable, IZalveroCommonObject
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum KeyIndex : short { Key0, Year_Type_Num }
        #region Fields

        /// <summary>
        /// Set by Dispose(bool); once it is true, later Dispose calls leave it as it is.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// False by default, so a fresh instance pads every stored value to its width;
        /// GetAutoTrimmedField is where each setter applies it.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Record text handed to PrepGetField and sliced by later GetField calls; it stays on the
        /// instance after parsing ends.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based position of the next character GetField reads. PrepGetField sets it to 1 and
        /// each slice advances it by the width read; -1, or the initial 0, makes GetField return an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter runs. PrepAddToRecord empties it at
        /// the start of each build, so that call must come before AddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild = null;

        /// <summary>
        /// Equals the last field's offset plus its width (478 + 72), which is also the sum of all
        /// 54 widths; GetRecord pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 550;
        /// <summary>
        /// Matches the cases 0 to 53 in every index table. The loops in tRecBuffer and tClearRec
        /// run i from 0 to this value minus 1, so adding a field means changing this count and
        /// every table together.
        /// </summary>
        private int _fieldCount = 54;
        /// <summary>
        /// All fields start empty rather than padded, but the tRecBuffer getter pads each value, so
        /// an untouched instance still yields 550 spaces.
        /// </summary>
        private string _incidentNum = string.Empty; // 20
        private string _exposureNum = string.Empty; // 2
        private string _callNum = string.Empty; // 15
        private string _site = string.Empty; // 10
        private string _alarm = string.Empty; // 4
        private string _alarmDate = string.Empty; // 8
        private string _arrive = string.Empty; // 4
        private string _arriveDate = string.Empty; // 8
        private string _inService = string.Empty; // 4
        private string _inServiceDate = string.Empty; // 8
        private string _jurisdiction = string.Empty; // 3
        private string _city = string.Empty; // 25
        private string _state = string.Empty; // 2
        private string _zip = string.Empty; // 10
        private string _location = string.Empty; // 45
        private string _streetNum = string.Empty; // 6
        private string _streetName = string.Empty; // 25
        private string _streetSuf = string.Empty; // 4
        private string _streetApt = string.Empty; // 5
        private string _district = string.Empty; // 6
        private string _cencusPre = string.Empty; // 4
        private string _cencusSuf = string.Empty; // 2
        private string _shift = string.Empty; // 1
        private string _mutualAid = string.Empty; // 1
        private string _numAlarms = string.Empty; // 2
        private string _numPersonnel = string.Empty; // 3
        private string _numEngines = string.Empty; // 3
        private string _numAerial = string.Empty; // 3
        private string _numOtherVeh = string.Empty; // 3
        private string _methodofAlarm = string.Empty; // 1
        private string _methodofAlarmD = string.Empty; // 30
        private string _situationFound = string.Empty; // 2
        private string _situationFoundD = string.Empty; // 30
        private string _ignitionFactor = string.Empty; // 2
        private string _ignitionFactorD = string.Empty; // 30
        private string _actionTaken = string.Empty; // 1
        private string _actionTakenD = string.Empty; // 30
        private string _fixedPropertyUsage = string.Empty; // 3
        private string _fixedPropertyUsageD = string.Empty; // 30
        private string _reportingID = string.Empty; // 4
        private string _reportDate = string.Empty; // 8
        private string _approvalID = string.Empty; // 4
        private string _approvalDate = string.Empty; // 8
        private string _nFIRSReportDate = string.Empty; // 8
        private string _nFIRSModifyDate = string.Empty; // 8
        private string _boxAlarm = string.Empty; // 10
        private string _zoneNum = string.Empty; // 10
        private string _deviceNum = string.Empty; // 10
        private string _respJur = string.Empty; // 3
        private string _reportingIDFix = string.Empty; // 3
        private string _approvalIDFix = string.Empty; // 3
        private string _streetPreDir = string.Empty; // 2
        private string _streetPostDir = string.Empty; // 2
        /// <summary>
        /// Last field, width 72, covering offsets 478 to 549 so the record ends at exactly 550.
        /// </summary>
        private string _filler = string.Empty; // 72

        #endregion


        #region Public Properties

        /// <summary>
        /// Switching modes re-normalizes the values already stored, not just later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                // The flag is set before the round trip below so that the reparse applies the new
                // mode; doing it the other way round would normalize with the old mode.
                _autoTrimFields = value;
                // With trimming turned on, a City stored as "AB" plus 23 spaces is rebuilt, sliced
                // back out as 25 characters and trimmed to "AB"; turning it off pads "AB" back to
                // 25. Leading spaces are lost as well, since Trim strips both ends.
                tRecBuffer = tRecBuffer;	// looks odd but rereads the output to set lengths of strings (with Trim)
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Fixed at 54; every index-based loop over fields uses it as its bound.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Fixed at 550; passed to GetRecord as the minimum output length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Reading builds the record from the current values; assigning replaces all 54 values from
        /// a record string.
        /// </summary>
        public string tRecBuffer
        {
            // Each read rebuilds the whole string from scratch, so it always reflects the latest
            // property values.
            get
            {
                // Pad final record output to fixed length?
                PrepAddToRecord();
                // Each value is right-padded to its tFieldLength width and appended in index
                // order. Because the setters never store more than the width, each piece is
                // exactly that wide and the pieces add up to 550.
                for (short i = 0; i <= tFieldCount - 1; i++)
                    if ((this.tFieldName(i)) != "VarPortion")
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if ((this.tFieldName(i)) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(i), -1);
                // With every field padded, the build is already 550 long, so GetRecord returns it
                // as is; its padding only takes effect if the widths ever add up to less.
                return GetRecord(tFixedRecLen);
            }
            // Fields that the input is too short to cover end up empty rather than keeping their
            // old values, so every assignment replaces the whole record.
            set  // set record using "set" since record length prop is already being used
            {
                // Build field arrays with parsed source input
                PrepGetField(value);
                // Example with a 30-character input: field 0 takes characters 0 to 19 and field 1
                // takes 20 to 21, leaving the cursor at 23. Field 2 needs 15 more characters, so
                // Substring throws inside GetField and fields 2 to 53 all receive empty strings.
                // Input beyond 550 characters is ignored because the loop stops after field 53.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each slice goes through tSetFieldValue and so through the property setter,
                    // so the trim mode in force decides whether the stored value keeps its
                    // padding.
                    if (tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Field 0, record offsets 0 to 19, width 20. Each field property below follows the same
        /// pattern with its own width.
        /// </summary>
        public string IncidentNum
        {
            set
            {
                // A value longer than the width is cut to its first 20 characters with no further
                // trimming; a shorter or equal one goes to GetAutoTrimmedField. A null value
                // throws here because its Length is read first.
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
            // Returns the stored form: either the trimmed value or one padded to 20, depending on
            // the mode when it was set.
            get { return _incidentNum; }
        }

        /// <summary>
        /// Field 1, offsets 20 to 21, width 2; in padded mode "5" is stored as "5 ".
        /// </summary>
        public string ExposureNum
        {
            set
            {
                if (value.Length > 2)
                    _exposureNum = value.Substring(0, 2);
                else
                    _exposureNum = GetAutoTrimmedField(value, 2);
            }
            get { return _exposureNum; }
        }

        /// <summary>
        /// Field 2, offsets 22 to 36, width 15.
        /// </summary>
        public string CallNum
        {
            set
            {
                if (value.Length > 15)
                    _callNum = value.Substring(0, 15);
                else
                    _callNum = GetAutoTrimmedField(value, 15);
            }
            get { return _callNum; }
        }

        /// <summary>
        /// Field 3, offsets 37 to 46, width 10.
        /// </summary>
        public string Site
        {
            set
            {
                if (value.Length > 10)
                    _site = value.Substring(0, 10);
                else
                    _site = GetAutoTrimmedField(value, 10);
            }
            get { return _site; }
        }

        /// <summary>
        /// Field 4, offsets 47 to 50, width 4; a 6-character value keeps only its first 4
        /// characters.
        /// </summary>
        public string Alarm
        {
            set
            {
                if (value.Length > 4)
                    _alarm = value.Substring(0, 4);
                else
                    _alarm = GetAutoTrimmedField(value, 4);
            }
            get { return _alarm; }
        }

        /// <summary>
        /// Field 5, offsets 51 to 58, width 8.
        /// </summary>
        public string AlarmDate
        {
            set
            {
                if (value.Length > 8)
                    _alarmDate = value.Substring(0, 8);
                else
                    _alarmDate = GetAutoTrimmedField(value, 8);
            }
            get { return _alarmDate; }
        }

        /// <summary>
        /// Field 6, offsets 59 to 62, width 4.
        /// </summary>
        public string Arrive
        {
            set
            {
                if (value.Length > 4)
                    _arrive = value.Substring(0, 4);
                else
                    _arrive = GetAutoTrimmedField(value, 4);
            }
            get { return _arrive; }
        }

        /// <summary>
        /// Field 7, offsets 63 to 70, width 8.
        /// </summary>
        public string ArriveDate
        {
            set
            {
                if (value.Length > 8)
                    _arriveDate = value.Substring(0, 8);
                else
                    _arriveDate = GetAutoTrimmedField(value, 8);
            }
            get { return _arriveDate; }
        }

        /// <summary>
        /// Field 8, offsets 71 to 74, width 4.
        /// </summary>
        public string InService
        {
            set
            {
                if (value.Length > 4)
                    _inService = value.Substring(0, 4);
                else
                    _inService = GetAutoTrimmedField(value, 4);
            }
            get { return _inService; }
        }

        /// <summary>
        /// Field 9, offsets 75 to 82, width 8.
        /// </summary>
        public string InServiceDate
        {
            set
            {
                if (value.Length > 8)
                    _inServiceDate = value.Substring(0, 8);
                else
                    _inServiceDate = GetAutoTrimmedField(value, 8);
            }
            get { return _inServiceDate; }
        }

        /// <summary>
        /// Field 10, offsets 83 to 85, width 3.
        /// </summary>
        public string Jurisdiction
        {
            set
            {
                if (value.Length > 3)
                    _jurisdiction = value.Substring(0, 3);
                else
                    _jurisdiction = GetAutoTrimmedField(value, 3);
            }
            get { return _jurisdiction; }
        }

        /// <summary>
        /// Field 11, offsets 86 to 110, width 25.
        /// </summary>
        public string City
        {
            set
            {
                if (value.Length > 25)
                    _city = value.Substring(0, 25);
                else
                    _city = GetAutoTrimmedField(value, 25);
            }
            get { return _city; }
        }

        /// <summary>
        /// Field 12, offsets 111 to 112, width 2.
        /// </summary>
        public string State
        {
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
            get { return _state; }
        }

        /// <summary>
        /// Field 13, offsets 113 to 122, width 10.
        /// </summary>
        public string Zip
        {
            set
            {
                if (value.Length > 10)
                    _zip = value.Substring(0, 10);
                else
                    _zip = GetAutoTrimmedField(value, 10);
            }
            get { return _zip; }
        }

        /// <summary>
        /// Field 14, offsets 123 to 167, width 45; a 50-character value keeps its first 45
        /// characters.
        /// </summary>
        public string Location
        {
            set
            {
                if (value.Length > 45)
                    _location = value.Substring(0, 45);
                else
                    _location = GetAutoTrimmedField(value, 45);
            }
            get { return _location; }
        }

        /// <summary>
        /// Field 15, offsets 168 to 173, width 6.
        /// </summary>
        public string StreetNum
        {
            set
            {
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = GetAutoTrimmedField(value, 6);
            }
            get { return _streetNum; }
        }

        /// <summary>
        /// Field 16, offsets 174 to 198, width 25.
        /// </summary>
        public string StreetName
        {
            set
            {
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = GetAutoTrimmedField(value, 25);
            }
            get { return _streetName; }
        }

        /// <summary>
        /// Field 17, offsets 199 to 202, width 4.
        /// </summary>
        public string StreetSuf
        {
            set
            {
                if (value.Length > 4)
                    _streetSuf = value.Substring(0, 4);
                else
                    _streetSuf = GetAutoTrimmedField(value, 4);
            }
            get { return _streetSuf; }
        }

        /// <summary>
        /// Field 18, offsets 203 to 207, width 5.
        /// </summary>
        public string StreetApt
        {
            set
            {
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = GetAutoTrimmedField(value, 5);
            }
            get { return _streetApt; }
        }

        /// <summary>
        /// Field 19, offsets 208 to 213, width 6.
        /// </summary>
        public string District
        {
            set
            {
                if (value.Length > 6)
                    _district = value.Substring(0, 6);
                else
                    _district = GetAutoTrimmedField(value, 6);
            }
            get { return _district; }
        }

        /// <summary>
        /// Field 20, offsets 214 to 217, width 4.
        /// </summary>
        public string CencusPre
        {
            set
            {
                if (value.Length > 4)
                    _cencusPre = value.Substring(0, 4);
                else
                    _cencusPre = GetAutoTrimmedField(value, 4);
            }
            get { return _cencusPre; }
        }

        /// <summary>
        /// Field 21, offsets 218 to 219, width 2.
        /// </summary>
        public string CencusSuf
        {
            set
            {
                if (value.Length > 2)
                    _cencusSuf = value.Substring(0, 2);
                else
                    _cencusSuf = GetAutoTrimmedField(value, 2);
            }
            get { return _cencusSuf; }
        }

        /// <summary>
        /// Field 22, offset 220 only, width 1; any longer value keeps only its first character, and
        /// in padded mode an empty value becomes one space.
        /// </summary>
        public string Shift
        {
            set
            {
                if (value.Length > 1)
                    _shift = value.Substring(0, 1);
                else
                    _shift = GetAutoTrimmedField(value, 1);
            }
            get { return _shift; }
        }

        /// <summary>
        /// Field 23, offset 221 only, width 1.
        /// </summary>
        public string MutualAid
        {
            set
            {
                if (value.Length > 1)
                    _mutualAid = value.Substring(0, 1);
                else
                    _mutualAid = GetAutoTrimmedField(value, 1);
            }
            get { return _mutualAid; }
        }

        /// <summary>
        /// Field 24, offsets 222 to 223, width 2.
        /// </summary>
        public string NumAlarms
        {
            set
            {
                if (value.Length > 2)
                    _numAlarms = value.Substring(0, 2);
                else
                    _numAlarms = GetAutoTrimmedField(value, 2);
            }
            get { return _numAlarms; }
        }

        /// <summary>
        /// Field 25, offsets 224 to 226, width 3; the value is text, so "12" is stored as "12 " in
        /// padded mode, not as a number.
        /// </summary>
        public string NumPersonnel
        {
            set
            {
                if (value.Length > 3)
                    _numPersonnel = value.Substring(0, 3);
                else
                    _numPersonnel = GetAutoTrimmedField(value, 3);
            }
            get { return _numPersonnel; }
        }

        /// <summary>
        /// Field 26, offsets 227 to 229, width 3.
        /// </summary>
        public string NumEngines
        {
            set
            {
                if (value.Length > 3)
                    _numEngines = value.Substring(0, 3);
                else
                    _numEngines = GetAutoTrimmedField(value, 3);
            }
            get { return _numEngines; }
        }

        /// <summary>
        /// Field 27, offsets 230 to 232, width 3.
        /// </summary>
        public string NumAerial
        {
            set
            {
                if (value.Length > 3)
                    _numAerial = value.Substring(0, 3);
                else
                    _numAerial = GetAutoTrimmedField(value, 3);
            }
            get { return _numAerial; }
        }

        /// <summary>
        /// Field 28, offsets 233 to 235, width 3.
        /// </summary>
        public string NumOtherVeh
        {
            set
            {
                if (value.Length > 3)
                    _numOtherVeh = value.Substring(0, 3);
                else
                    _numOtherVeh = GetAutoTrimmedField(value, 3);
            }
            get { return _numOtherVeh; }
        }

        /// <summary>
        /// Field 29, offset 236 only, width 1.
        /// </summary>
        public string MethodofAlarm
        {
            set
            {
                if (value.Length > 1)
                    _methodofAlarm = value.Substring(0, 1);
                else
                    _methodofAlarm = GetAutoTrimmedField(value, 1);
            }
            get { return _methodofAlarm; }
        }

        /// <summary>
        /// Field 30, offsets 237 to 266, width 30.
        /// </summary>
        public string MethodofAlarmD
        {
            set
            {
                if (value.Length > 30)
                    _methodofAlarmD = value.Substring(0, 30);
                else
                    _methodofAlarmD = GetAutoTrimmedField(value, 30);
            }
            get { return _methodofAlarmD; }
        }

        /// <summary>
        /// Field 31, offsets 267 to 268, width 2.
        /// </summary>
        public string SituationFound
        {
            set
            {
                if (value.Length > 2)
                    _situationFound = value.Substring(0, 2);
                else
                    _situationFound = GetAutoTrimmedField(value, 2);
            }
            get { return _situationFound; }
        }

        /// <summary>
        /// Field 32, offsets 269 to 298, width 30.
        /// </summary>
        public string SituationFoundD
        {
            set
            {
                if (value.Length > 30)
                    _situationFoundD = value.Substring(0, 30);
                else
                    _situationFoundD = GetAutoTrimmedField(value, 30);
            }
            get { return _situationFoundD; }
        }

        /// <summary>
        /// Field 33, offsets 299 to 300, width 2.
        /// </summary>
        public string IgnitionFactor
        {
            set
            {
                if (value.Length > 2)
                    _ignitionFactor = value.Substring(0, 2);
                else
                    _ignitionFactor = GetAutoTrimmedField(value, 2);
            }
            get { return _ignitionFactor; }
        }

        /// <summary>
        /// Field 34, offsets 301 to 330, width 30.
        /// </summary>
        public string IgnitionFactorD
        {
            set
            {
                if (value.Length > 30)
                    _ignitionFactorD = value.Substring(0, 30);
                else
                    _ignitionFactorD = GetAutoTrimmedField(value, 30);
            }
            get { return _ignitionFactorD; }
        }

        /// <summary>
        /// Field 35, offset 331 only, width 1.
        /// </summary>
        public string ActionTaken
        {
            set
            {
                if (value.Length > 1)
                    _actionTaken = value.Substring(0, 1);
                else
                    _actionTaken = GetAutoTrimmedField(value, 1);
            }
            get { return _actionTaken; }
        }

        /// <summary>
        /// Field 36, offsets 332 to 361, width 30.
        /// </summary>
        public string ActionTakenD
        {
            set
            {
                if (value.Length > 30)
                    _actionTakenD = value.Substring(0, 30);
                else
                    _actionTakenD = GetAutoTrimmedField(value, 30);
            }
            get { return _actionTakenD; }
        }

        /// <summary>
        /// Field 37, offsets 362 to 364, width 3.
        /// </summary>
        public string FixedPropertyUsage
        {
            set
            {
                if (value.Length > 3)
                    _fixedPropertyUsage = value.Substring(0, 3);
                else
                    _fixedPropertyUsage = GetAutoTrimmedField(value, 3);
            }
            get { return _fixedPropertyUsage; }
        }

        /// <summary>
        /// Field 38, offsets 365 to 394, width 30.
        /// </summary>
        public string FixedPropertyUsageD
        {
            set
            {
                if (value.Length > 30)
                    _fixedPropertyUsageD = value.Substring(0, 30);
                else
                    _fixedPropertyUsageD = GetAutoTrimmedField(value, 30);
            }
            get { return _fixedPropertyUsageD; }
        }

        /// <summary>
        /// Field 39, offsets 395 to 398, width 4.
        /// </summary>
        public string ReportingID
        {
            set
            {
                if (value.Length > 4)
                    _reportingID = value.Substring(0, 4);
                else
                    _reportingID = GetAutoTrimmedField(value, 4);
            }
            get { return _reportingID; }
        }

        /// <summary>
        /// Field 40, offsets 399 to 406, width 8; a 10-character value keeps its first 8
        /// characters.
        /// </summary>
        public string ReportDate
        {
            set
            {
                if (value.Length > 8)
                    _reportDate = value.Substring(0, 8);
                else
                    _reportDate = GetAutoTrimmedField(value, 8);
            }
            get { return _reportDate; }
        }

        /// <summary>
        /// Field 41, offsets 407 to 410, width 4.
        /// </summary>
        public string ApprovalID
        {
            set
            {
                if (value.Length > 4)
                    _approvalID = value.Substring(0, 4);
                else
                    _approvalID = GetAutoTrimmedField(value, 4);
            }
            get { return _approvalID; }
        }

        /// <summary>
        /// Field 42, offsets 411 to 418, width 8.
        /// </summary>
        public string ApprovalDate
        {
            set
            {
                if (value.Length > 8)
                    _approvalDate = value.Substring(0, 8);
                else
                    _approvalDate = GetAutoTrimmedField(value, 8);
            }
            get { return _approvalDate; }
        }

        /// <summary>
        /// Field 43, offsets 419 to 426, width 8.
        /// </summary>
        public string NFIRSReportDate
        {
            set
            {
                if (value.Length > 8)
                    _nFIRSReportDate = value.Substring(0, 8);
                else
                    _nFIRSReportDate = GetAutoTrimmedField(value, 8);
            }
            get { return _nFIRSReportDate; }
        }

        /// <summary>
        /// Field 44, offsets 427 to 434, width 8.
        /// </summary>
        public string NFIRSModifyDate
        {
            set
            {
                if (value.Length > 8)
                    _nFIRSModifyDate = value.Substring(0, 8);
                else
                    _nFIRSModifyDate = GetAutoTrimmedField(value, 8);
            }
            get { return _nFIRSModifyDate; }
        }

        /// <summary>
        /// Field 45, offsets 435 to 444, width 10.
        /// </summary>
        public string BoxAlarm
        {
            set
            {
                if (value.Length > 10)
                    _boxAlarm = value.Substring(0, 10);
                else
                    _boxAlarm = GetAutoTrimmedField(value, 10);
            }
            get { return _boxAlarm; }
        }

        /// <summary>
        /// Field 46, offsets 445 to 454, width 10.
        /// </summary>
        public string ZoneNum
        {
            set
            {
                if (value.Length > 10)
                    _zoneNum = value.Substring(0, 10);
                else
                    _zoneNum = GetAutoTrimmedField(value, 10);
            }
            get { return _zoneNum; }
        }

        /// <summary>
        /// Field 47, offsets 455 to 464, width 10.
        /// </summary>
        public string DeviceNum
        {
            set
            {
                if (value.Length > 10)
                    _deviceNum = value.Substring(0, 10);
                else
                    _deviceNum = GetAutoTrimmedField(value, 10);
            }
            get { return _deviceNum; }
        }

        /// <summary>
        /// Field 48, offsets 465 to 467, width 3.
        /// </summary>
        public string RespJur
        {
            set
            {
                if (value.Length > 3)
                    _respJur = value.Substring(0, 3);
                else
                    _respJur = GetAutoTrimmedField(value, 3);
            }
            get { return _respJur; }
        }

        /// <summary>
        /// Field 49, offsets 468 to 470, width 3.
        /// </summary>
        public string ReportingIDFix
        {
            set
            {
                if (value.Length > 3)
                    _reportingIDFix = value.Substring(0, 3);
                else
                    _reportingIDFix = GetAutoTrimmedField(value, 3);
            }
            get { return _reportingIDFix; }
        }

        /// <summary>
        /// Field 50, offsets 471 to 473, width 3.
        /// </summary>
        public string ApprovalIDFix
        {
            set
            {
                if (value.Length > 3)
                    _approvalIDFix = value.Substring(0, 3);
                else
                    _approvalIDFix = GetAutoTrimmedField(value, 3);
            }
            get { return _approvalIDFix; }
        }

        /// <summary>
        /// Field 51, offsets 474 to 475, width 2.
        /// </summary>
        public string StreetPreDir
        {
            set
            {
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = GetAutoTrimmedField(value, 2);
            }
            get { return _streetPreDir; }
        }

        /// <summary>
        /// Field 52, offsets 476 to 477, width 2.
        /// </summary>
        public string StreetPostDir
        {
            set
            {
                if (value.Length > 2)
                    _streetPostDir = value.Substring(0, 2);
                else
                    _streetPostDir = GetAutoTrimmedField(value, 2);
            }
            get { return _streetPostDir; }
        }

        /// <summary>
        /// Field 53, offsets 478 to 549, width 72, closing the 550-character record.
        /// </summary>
        public string Filler
        {
            set
            {
                if (value.Length > 72)
                    _filler = value.Substring(0, 72);
                else
                    _filler = GetAutoTrimmedField(value, 72);
            }
            get { return _filler; }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Does no setup: fields start as empty strings with trimming off, and nothing is parsed
        /// until tRecBuffer is assigned.
        /// </summary>
        public fctrl()
        { }

        #endregion

        #region Public functions

        /// <summary>
        /// Only sets the disposed flag through Dispose(bool); the field values are left as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance once the flag has been
            // set.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Maps an index to the property name of the same field; the order here is the record
        /// order.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The names match the property names exactly, so tFieldByName(tFieldName(i)) returns i
            // for each i from 0 to 53.
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "ExposureNum";
                case 2:
                    return "CallNum";
                case 3:
                    return "Site";
                case 4:
                    return "Alarm";
                case 5:
                    return "AlarmDate";
                case 6:
                    return "Arrive";
                case 7:
                    return "ArriveDate";
                case 8:
                    return "InService";
                case 9:
                    return "InServiceDate";
                case 10:
                    return "Jurisdiction";
                case 11:
                    return "City";
                case 12:
                    return "State";
                case 13:
                    return "Zip";
                case 14:
                    return "Location";
                case 15:
                    return "StreetNum";
                case 16:
                    return "StreetName";
                case 17:
                    return "StreetSuf";
                case 18:
                    return "StreetApt";
                case 19:
                    return "District";
                case 20:
                    return "CencusPre";
                case 21:
                    return "CencusSuf";
                case 22:
                    return "Shift";
                case 23:
                    return "MutualAid";
                case 24:
                    return "NumAlarms";
                case 25:
                    return "NumPersonnel";
                case 26:
                    return "NumEngines";
                case 27:
                    return "NumAerial";
                case 28:
                    return "NumOtherVeh";
                case 29:
                    return "MethodofAlarm";
                case 30:
                    return "MethodofAlarmD";
                case 31:
                    return "SituationFound";
                case 32:
                    return "SituationFoundD";
                case 33:
                    return "IgnitionFactor";
                case 34:
                    return "IgnitionFactorD";
                case 35:
                    return "ActionTaken";
                case 36:
                    return "ActionTakenD";
                case 37:
                    return "FixedPropertyUsage";
                case 38:
                    return "FixedPropertyUsageD";
                case 39:
                    return "ReportingID";
                case 40:
                    return "ReportDate";
                case 41:
                    return "ApprovalID";
                case 42:
                    return "ApprovalDate";
                case 43:
                    return "NFIRSReportDate";
                case 44:
                    return "NFIRSModifyDate";
                case 45:
                    return "BoxAlarm";
                case 46:
                    return "ZoneNum";
                case 47:
                    return "DeviceNum";
                case 48:
                    return "RespJur";
                case 49:
                    return "ReportingIDFix";
                case 50:
                    return "ApprovalIDFix";
                case 51:
                    return "StreetPreDir";
                case 52:
                    return "StreetPostDir";
                case 53:
                    return "Filler";
                default:
                    // Any index outside 0 to 53, including negatives, gives an empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName, from property name to index.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive, so "city" gives -1 while "City" gives 11.
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;
                case "ExposureNum":
                    return 1;
                case "CallNum":
                    return 2;
                case "Site":
                    return 3;
                case "Alarm":
                    return 4;
                case "AlarmDate":
                    return 5;
                case "Arrive":
                    return 6;
                case "ArriveDate":
                    return 7;
                case "InService":
                    return 8;
                case "InServiceDate":
                    return 9;
                case "Jurisdiction":
                    return 10;
                case "City":
                    return 11;
                case "State":
                    return 12;
                case "Zip":
                    return 13;
                case "Location":
                    return 14;
                case "StreetNum":
                    return 15;
                case "StreetName":
                    return 16;
                case "StreetSuf":
                    return 17;
                case "StreetApt":
                    return 18;
                case "District":
                    return 19;
                case "CencusPre":
                    return 20;
                case "CencusSuf":
                    return 21;
                case "Shift":
                    return 22;
                case "MutualAid":
                    return 23;
                case "NumAlarms":
                    return 24;
                case "NumPersonnel":
                    return 25;
                case "NumEngines":
                    return 26;
                case "NumAerial":
                    return 27;
                case "NumOtherVeh":
                    return 28;
                case "MethodofAlarm":
                    return 29;
                case "MethodofAlarmD":
                    return 30;
                case "SituationFound":
                    return 31;
                case "SituationFoundD":
                    return 32;
                case "IgnitionFactor":
                    return 33;
                case "IgnitionFactorD":
                    return 34;
                case "ActionTaken":
                    return 35;
                case "ActionTakenD":
                    return 36;
                case "FixedPropertyUsage":
                    return 37;
                case "FixedPropertyUsageD":
                    return 38;
                case "ReportingID":
                    return 39;
                case "ReportDate":
                    return 40;
                case "ApprovalID":
                    return 41;
                case "ApprovalDate":
                    return 42;
                case "NFIRSReportDate":
                    return 43;
                case "NFIRSModifyDate":
                    return 44;
                case "BoxAlarm":
                    return 45;
                case "ZoneNum":
                    return 46;
                case "DeviceNum":
                    return 47;
                case "RespJur":
                    return 48;
                case "ReportingIDFix":
                    return 49;
                case "ApprovalIDFix":
                    return 50;
                case "StreetPreDir":
                    return 51;
                case "StreetPostDir":
                    return 52;
                case "Filler":
                    return 53;
                default:
                    // -1 marks an unknown name; passed to the other tables, it gets their
                    // defaults: empty name, offset 0, width 0 and empty value.
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets into the record; each equals the previous offset plus the previous
        /// field's width.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // tRecBuffer reads and writes fields by width in index order rather than by these
            // offsets, so the offsets stay right only while they agree with tFieldLength.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    // Example: field 1 starts at 0 + 20 = 20, and field 2 at 20 + 2 = 22.
                    return 20;
                case 2:
                    return 22;
                case 3:
                    return 37;
                case 4:
                    return 47;
                case 5:
                    return 51;
                case 6:
                    return 59;
                case 7:
                    return 63;
                case 8:
                    return 71;
                case 9:
                    return 75;
                case 10:
                    return 83;
                case 11:
                    return 86;
                case 12:
                    return 111;
                case 13:
                    return 113;
                case 14:
                    return 123;
                case 15:
                    return 168;
                case 16:
                    return 174;
                case 17:
                    return 199;
                case 18:
                    return 203;
                case 19:
                    return 208;
                case 20:
                    return 214;
                case 21:
                    return 218;
                case 22:
                    return 220;
                case 23:
                    return 221;
                case 24:
                    return 222;
                case 25:
                    return 224;
                case 26:
                    return 227;
                case 27:
                    return 230;
                case 28:
                    return 233;
                case 29:
                    return 236;
                case 30:
                    return 237;
                case 31:
                    return 267;
                case 32:
                    return 269;
                case 33:
                    return 299;
                case 34:
                    return 301;
                case 35:
                    return 331;
                case 36:
                    return 332;
                case 37:
                    return 362;
                case 38:
                    return 365;
                case 39:
                    return 395;
                case 40:
                    return 399;
                case 41:
                    return 407;
                case 42:
                    return 411;
                case 43:
                    return 419;
                case 44:
                    return 427;
                case 45:
                    return 435;
                case 46:
                    return 445;
                case 47:
                    return 455;
                case 48:
                    return 465;
                case 49:
                    return 468;
                case 50:
                    return 471;
                case 51:
                    return 474;
                case 52:
                    return 476;
                case 53:
                    return 478;
                default:
                    // An index outside 0 to 53 also returns 0, the same as field 0, so callers
                    // must check the index range to tell the two apart.
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, the same numbers the property setters cut values to.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Changing a width here means also changing that property's limit, every later offset
            // in tFieldStartPosition and the 550 record length; otherwise parsing and building
            // shift out of line.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 15;
                case 3:
                    return 10;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 8;
                case 10:
                    return 3;
                case 11:
                    return 25;
                case 12:
                    return 2;
                case 13:
                    return 10;
                case 14:
                    return 45;
                case 15:
                    return 6;
                case 16:
                    return 25;
                case 17:
                    return 4;
                case 18:
                    return 5;
                case 19:
                    return 6;
                case 20:
                    return 4;
                case 21:
                    return 2;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 2;
                case 25:
                    return 3;
                case 26:
                    return 3;
                case 27:
                    return 3;
                case 28:
                    return 3;
                case 29:
                    return 1;
                case 30:
                    return 30;
                case 31:
                    return 2;
                case 32:
                    return 30;
                case 33:
                    return 2;
                case 34:
                    return 30;
                case 35:
                    return 1;
                case 36:
                    return 30;
                case 37:
                    return 3;
                case 38:
                    return 30;
                case 39:
                    return 4;
                case 40:
                    return 8;
                case 41:
                    return 4;
                case 42:
                    return 8;
                case 43:
                    return 8;
                case 44:
                    return 8;
                case 45:
                    return 10;
                case 46:
                    return 10;
                case 47:
                    return 10;
                case 48:
                    return 3;
                case 49:
                    return 3;
                case 50:
                    return 3;
                case 51:
                    return 2;
                case 52:
                    return 2;
                case 53:
                    return 72;
                default:
                    // Width 0 for an unknown index. GetField treats a width of 0 or less as the
                    // rest of the record, but the loops in this class only pass indexes 0 to 53.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored form of the field, so in padded mode the value already has its
        /// trailing spaces.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.IncidentNum;
                case 1:
                    return this.ExposureNum;
                case 2:
                    return this.CallNum;
                case 3:
                    return this.Site;
                case 4:
                    return this.Alarm;
                case 5:
                    return this.AlarmDate;
                case 6:
                    return this.Arrive;
                case 7:
                    return this.ArriveDate;
                case 8:
                    return this.InService;
                case 9:
                    return this.InServiceDate;
                case 10:
                    return this.Jurisdiction;
                case 11:
                    return this.City;
                case 12:
                    return this.State;
                case 13:
                    return this.Zip;
                case 14:
                    return this.Location;
                case 15:
                    return this.StreetNum;
                case 16:
                    return this.StreetName;
                case 17:
                    return this.StreetSuf;
                case 18:
                    return this.StreetApt;
                case 19:
                    return this.District;
                case 20:
                    return this.CencusPre;
                case 21:
                    return this.CencusSuf;
                case 22:
                    return this.Shift;
                case 23:
                    return this.MutualAid;
                case 24:
                    return this.NumAlarms;
                case 25:
                    return this.NumPersonnel;
                case 26:
                    return this.NumEngines;
                case 27:
                    return this.NumAerial;
                case 28:
                    return this.NumOtherVeh;
                case 29:
                    return this.MethodofAlarm;
                case 30:
                    return this.MethodofAlarmD;
                case 31:
                    return this.SituationFound;
                case 32:
                    return this.SituationFoundD;
                case 33:
                    return this.IgnitionFactor;
                case 34:
                    return this.IgnitionFactorD;
                case 35:
                    return this.ActionTaken;
                case 36:
                    return this.ActionTakenD;
                case 37:
                    return this.FixedPropertyUsage;
                case 38:
                    return this.FixedPropertyUsageD;
                case 39:
                    return this.ReportingID;
                case 40:
                    return this.ReportDate;
                case 41:
                    return this.ApprovalID;
                case 42:
                    return this.ApprovalDate;
                case 43:
                    return this.NFIRSReportDate;
                case 44:
                    return this.NFIRSModifyDate;
                case 45:
                    return this.BoxAlarm;
                case 46:
                    return this.ZoneNum;
                case 47:
                    return this.DeviceNum;
                case 48:
                    return this.RespJur;
                case 49:
                    return this.ReportingIDFix;
                case 50:
                    return this.ApprovalIDFix;
                case 51:
                    return this.StreetPreDir;
                case 52:
                    return this.StreetPostDir;
                case 53:
                    return this.Filler;
                default:
                    // Unknown indexes read as empty.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so the width cut and the trim or pad apply exactly
        /// as for a direct assignment.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // There is no default case: an index outside 0 to 53 changes nothing and raises no
            // error.
            switch (fieldNumber)
            {
                case 0:
                    this.IncidentNum = fieldValue;
                    break;
                case 1:
                    this.ExposureNum = fieldValue;
                    break;
                case 2:
                    this.CallNum = fieldValue;
                    break;
                case 3:
                    this.Site = fieldValue;
                    break;
                case 4:
                    this.Alarm = fieldValue;
                    break;
                case 5:
                    this.AlarmDate = fieldValue;
                    break;
                case 6:
                    this.Arrive = fieldValue;
                    break;
                case 7:
                    this.ArriveDate = fieldValue;
                    break;
                case 8:
                    this.InService = fieldValue;
                    break;
                case 9:
                    this.InServiceDate = fieldValue;
                    break;
                case 10:
                    this.Jurisdiction = fieldValue;
                    break;
                case 11:
                    this.City = fieldValue;
                    break;
                case 12:
                    this.State = fieldValue;
                    break;
                case 13:
                    this.Zip = fieldValue;
                    break;
                case 14:
                    this.Location = fieldValue;
                    break;
                case 15:
                    this.StreetNum = fieldValue;
                    break;
                case 16:
                    this.StreetName = fieldValue;
                    break;
                case 17:
                    this.StreetSuf = fieldValue;
                    break;
                case 18:
                    this.StreetApt = fieldValue;
                    break;
                case 19:
                    this.District = fieldValue;
                    break;
                case 20:
                    this.CencusPre = fieldValue;
                    break;
                case 21:
                    this.CencusSuf = fieldValue;
                    break;
                case 22:
                    this.Shift = fieldValue;
                    break;
                case 23:
                    this.MutualAid = fieldValue;
                    break;
                case 24:
                    this.NumAlarms = fieldValue;
                    break;
                case 25:
                    this.NumPersonnel = fieldValue;
                    break;
                case 26:
                    this.NumEngines = fieldValue;
                    break;
                case 27:
                    this.NumAerial = fieldValue;
                    break;
                case 28:
                    this.NumOtherVeh = fieldValue;
                    break;
                case 29:
                    this.MethodofAlarm = fieldValue;
                    break;
                case 30:
                    this.MethodofAlarmD = fieldValue;
                    break;
                case 31:
                    this.SituationFound = fieldValue;
                    break;
                case 32:
                    this.SituationFoundD = fieldValue;
                    break;
                case 33:
                    this.IgnitionFactor = fieldValue;
                    break;
                case 34:
                    this.IgnitionFactorD = fieldValue;
                    break;
                case 35:
                    this.ActionTaken = fieldValue;
                    break;
                case 36:
                    this.ActionTakenD = fieldValue;
                    break;
                case 37:
                    this.FixedPropertyUsage = fieldValue;
                    break;
                case 38:
                    this.FixedPropertyUsageD = fieldValue;
                    break;
                case 39:
                    this.ReportingID = fieldValue;
                    break;
                case 40:
                    this.ReportDate = fieldValue;
                    break;
                case 41:
                    this.ApprovalID = fieldValue;
                    break;
                case 42:
                    this.ApprovalDate = fieldValue;
                    break;
                case 43:
                    this.NFIRSReportDate = fieldValue;
                    break;
                case 44:
                    this.NFIRSModifyDate = fieldValue;
                    break;
                case 45:
                    this.BoxAlarm = fieldValue;
                    break;
                case 46:
                    this.ZoneNum = fieldValue;
                    break;
                case 47:
                    this.DeviceNum = fieldValue;
                    break;
                case 48:
                    this.RespJur = fieldValue;
                    break;
                case 49:
                    this.ReportingIDFix = fieldValue;
                    break;
                case 50:
                    this.ApprovalIDFix = fieldValue;
                    break;
                case 51:
                    this.StreetPreDir = fieldValue;
                    break;
                case 52:
                    this.StreetPostDir = fieldValue;
                    break;
                case 53:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks every field through the setters.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                // In padded mode each field becomes spaces of its width; in trim mode each becomes
                // an empty string. Either way the record then builds as 550 spaces.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record's field values by passing its built record through this instance's
        /// parser.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears this record instead of leaving the old values in place.
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, without the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's tRecBuffer is read through reflection on this type's
                        // property and parsed here, so the copy takes this instance's trim mode;
                        // the source's AutoTrimFields setting is not carried over.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty record makes GetField fail on the first field, which leaves
                        // every field empty, so assigning string.Empty clears the record.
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
                // Any exception from the type check, the reflection call or the parse ends the
                // same way as a mismatch, with all fields empty.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Nothing is released; it only records that disposal happened, whatever the disposing
        /// argument is.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag already set and skip the assignment.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Applies the trim mode to a value that already fits within its width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both ends, so "  7 " becomes "7"; in padded mode "7" with width 3
            // becomes "7  ". PadRight never shortens a string, which is why the setters cut long
            // values before calling here.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return (fieldValue.PadRight(fieldLength));
        }
        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise a new record would be
        /// appended to the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to the record under construction.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the field first. tRecBuffer passes -1 and pads the value
            // itself, so the field is appended as given.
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
        /// Resets the cursor to the start of a new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // Store locally for later GetField() calls - proceeds one field per call (sequential)
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the record and moves the cursor past it.
        /// </summary>
        private string GetField(short fieldLength)
        {
            // Stays empty when the cursor is already spent.
            string retField = string.Empty;
            try
            {
                // A cursor of 0 or -1 means either that PrepGetField has not run yet or that the
                // record is exhausted; both give an empty string without touching the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 21 and width 2, this takes characters 20 and
                        // 21 (zero-based) and moves the cursor to 23.
                        retField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reading the last slice of a 550-character record moves the cursor from
                        // 479 to 551, which is past the length, so it becomes -1 and any further
                        // call returns empty. A longer input keeps a valid cursor, but the
                        // caller's loop has already stopped.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A width of 0 or less takes everything from the cursor to the end and
                        // then ends the parse.
                        retField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch // Split error causes processing termination due to inconsistent source data
            {
                // Substring throws when the requested slice runs past the end, and a null record
                // throws as well; either way this field and every later one come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return retField;
        }

        /// <summary>
        /// Returns the built record, padded to at least the given length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retString = string.Empty;
            // A build shorter than the minimum is padded with spaces, and the Substring then keeps
            // exactly that many characters.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retString = _recordToBuild;
            }
            else
            {
                // A build at or above the minimum is returned untouched, so a longer build is not
                // cut back to 550.
                retString = _recordToBuild;
            }
            return retString;
        }

        #endregion
    }
}
