/*
 * Holds one department record as 203 fixed-width text fields and converts it to and from a single
 * 781-character string. Each field has a private backing string and a public property whose setter
 * cuts the value to the field's width and then pads or trims it. Parallel switch tables map
 * between field number, name, start offset, width and property. The tRecBuffer getter walks field
 * numbers 0 to 202 in order, padding each value to its width and appending it; its setter walks
 * the same order and slices the incoming string with a one-based cursor. AutoTrimFields decides
 * whether stored values keep their padding, and changing it re-parses the record so every stored
 * value follows the new setting.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;


namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This object is designed to pass data between the application layer and the middle tier of the ZALVERO application.
    /// </summary>
    [Serializable]
    public class DepartString : IDisposable, IZalveroCommonObject
    {
        #region "Private Fields"

        /// <summary>
        /// Set by Dispose(bool) on its first call and checked only there; nothing else in the class
        /// behaves differently afterwards, so properties and tRecBuffer still work on a disposed
        /// instance.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, setters store in-range values with Trim() applied; when false, which a bool
        /// field starts as, they are right-padded with spaces to the field's width.
        /// GetAutoTrimmedField reads it on every assignment, so it affects only values set after it
        /// changes, plus the re-parse its property setter triggers.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input string for the parse pass: PrepGetField stores it and GetField slices it. It keeps
        /// a reference to the last string assigned to tRecBuffer until the next assignment replaces
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit. PrepGetField sets it to 1, and GetField
        /// advances it by each width read. -1 means the parse reached the end or a slice failed,
        /// after which GetField returns empty strings. The largest value it can reach on a full
        /// record is 782, well inside the range of a short.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter: PrepAddToRecord empties it, AddToRecord appends
        /// to it, and GetRecord reads it back out, padding it if it is short.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// 781 is where the last field ends: field 202 starts at offset 780 and is one character
        /// wide, per tFieldStartPosition and tFieldLength. The tRecBuffer getter hands this to
        /// GetRecord as the minimum length of the built string.
        /// </summary>
        private short _fixedRecordLength = 781;
        /// <summary>
        /// Field numbers run 0 to 202, matching the cases in each numeric switch table below; the
        /// loops in tRecBuffer and tClearRec run from 0 to this count minus one. A new field needs
        /// this count raised and a case added to every table, with the start offset and width kept
        /// consistent.
        /// </summary>
        private int _fieldCount = 203;

        /// <summary>
        /// Backing stores for the 203 fields, declared in field-number order. Each starts as an
        /// empty string, and the tRecBuffer getter pads an empty value to its full width, so a new
        /// instance produces a record of 781 spaces.
        /// </summary>
        private string _deptName = string.Empty;
        private string _address1 = string.Empty;
        private string _address2 = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _county = string.Empty;
        private string _phone = string.Empty;
        private string _casePrefix = string.Empty;
        private string _prePrintedForm = string.Empty;
        private string _allCanViewYN = string.Empty;
        private string _useCaseManagementYN = string.Empty;
        private string _bailAdminFee = string.Empty;
        private string _noNarrativeDatesYN = string.Empty;
        private string _noGreyScaleYN = string.Empty;
        private string _jurDescInCallLocYN = string.Empty;
        private string _mapYN = string.Empty;
        private string _fileLabelByNum = string.Empty;
        private string _nextWarrant = string.Empty;
        private string _nextCall = string.Empty;
        private string _nextAccident = string.Empty;
        private string _nextIncident = string.Empty;
        private string _nextArrest = string.Empty;
        private string _nextRegistration = string.Empty;
        private string _nextFieldInterview = string.Empty;
        private string _nextRestraint = string.Empty;
        private string _nextProperty = string.Empty;
        private string _defDistrict = string.Empty;
        private string _allCallInfoInTearSheetsYN = string.Empty;
        private string _regionalNMSYN = string.Empty;
        private string _alarm09YN = string.Empty;
        private string _defOffInitReason = string.Empty;
        private string _fMSMapCallsYN = string.Empty;
        private string _defPost = string.Empty;
        private string _mNSearchES = string.Empty;
        private string _mobileActivated = string.Empty;
        private string _collegeInstalledYN = string.Empty;
        private string _tearSheetsYN = string.Empty;
        private string _callVehMasterNamesYN = string.Empty;
        private string _pPartyMasterNamesYN = string.Empty;
        private string _fireAttendYN = string.Empty;
        private string _callsForServiceYNS = string.Empty;
        private string _allowCaseNumGenYNM = string.Empty;
        private string _statePoliceYN = string.Empty;
        private string _multiJurYN = string.Empty;
        private string _dispatchFireYN = string.Empty;
        private string _securityYN = string.Empty;
        private string _geoYN = string.Empty;
        private string _localAreaNetworkYN = string.Empty;
        private string _backfillJurYN = string.Empty;
        private string _centralPoliceDBYN = string.Empty;
        private string _updateSexCrimeYN = string.Empty;
        private string _lastIBRerror = string.Empty;
        private string _lastIBRgen = string.Empty;
        private string _iBRbegin = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _registryDesignator = string.Empty;
        private string _oBTNcode = string.Empty;
        private string _oRI = string.Empty;
        private string _simulatorNum = string.Empty;
        private string _breathalyzerType = string.Empty;
        private string _juvenileAge = string.Empty;
        private string _court = string.Empty;
        private string _area = string.Empty;
        private string _exchange = string.Empty;
        private string _jur = string.Empty;
        private string _courtOfficer = string.Empty;
        private string _zalveRoRegString = string.Empty;
        private string _dispType = string.Empty;
        private string _useDivisionsYN = string.Empty;
        private string _useSecondMailLogonYN = string.Empty;
        private string _timeOffOnTheFlyYN = string.Empty;
        private string _enroutePoliceConsoleDefaultYN = string.Empty;
        private string _enrouteFireConsoleDefaultYN = string.Empty;
        private string _suggestUnassignedFireUnitYN = string.Empty;
        private string _lookupListLimit = string.Empty;
        private string _suppressComplainingOfficer = string.Empty;
        private string _notused2 = string.Empty;
        private string _centralFireDBYN = string.Empty;
        private string _useMailYN = string.Empty;
        private string _allowResetYN = string.Empty;
        private string _fireAssYN = string.Empty;
        private string _suppressDOB = string.Empty;
        private string _suppressSSN = string.Empty;
        private string _suppressPhone = string.Empty;
        private string _suppressPolice = string.Empty;
        private string _useMoveUpActionPlan = string.Empty;
        private string _imagingOption = string.Empty;
        private string _vehicleOptionYN = string.Empty;
        private string _sequentialViewerYN = string.Empty;
        private string _coveringJur = string.Empty;
        private string _e911YN = string.Empty;
        private string _allowAllThatApplyYN = string.Empty;
        private string _suicideFormYN = string.Empty;
        private string _autoHazardYN = string.Empty;
        private string _defZone = string.Empty;
        private string _useSubdivisionsYN = string.Empty;
        private string _suppressSpeedBackfillYN = string.Empty;
        private string _dispatchAnyDutyYN = string.Empty;
        private string _dispatchAlreadyOnYN = string.Empty;
        private string _allowFieldInterview = string.Empty;
        private string _centralDispDBYN = string.Empty;
        private string _geoForceIntersectionYN = string.Empty;
        private string _notUsed = string.Empty;
        private string _useBarcode = string.Empty;
        private string _stateIntActivated = string.Empty;
        private string _consoleUpdateMethod = string.Empty;
        private string _defPrintLogType = string.Empty;
        private string _defSingleLogType = string.Empty;
        private string _barcodeEnabled = string.Empty;
        private string _latLonNewCalls = string.Empty;
        private string _dispatchingAgency = string.Empty;
        private string _municipalCitations = string.Empty;
        private string _casePrintDates = string.Empty;
        private string _advancedPublicSafetyInt = string.Empty;
        private string _trafficCourt = string.Empty;
        private string _trafficCourtOfficer = string.Empty;
        private string _trafficWeekDay = string.Empty;
        private string _courtStatus = string.Empty;
        private string _trafficCourtStatus = string.Empty;
        private string _lastCitgen = string.Empty;
        private string _moveUpCoversUsualYN = string.Empty;
        private string _centralEmsDbYN = string.Empty;
        private string _xAgencyYN = string.Empty;
        private string _racialProfileYN = string.Empty;
        private string _rMSIntYN = string.Empty;
        private string _mPSIntYN = string.Empty;
        private string _useECitationYN = string.Empty;
        private string _eCitationORI = string.Empty;
        private string _relayInterface = string.Empty;
        private string _useTxtToSpkYN = string.Empty;
        private string _useSpkToTxtYN = string.Empty;
        private string _allowMinimumVoidYN = string.Empty;
        private string _defaultCourtOfficer = string.Empty;
        private string _useSignatures = string.Empty;
        private string _allowCitationNum = string.Empty;
        private string _redactionDefault = string.Empty;
        private string _redactionHyperlink = string.Empty;
        private string _allowSOLRARA = string.Empty;
        private string _allowTRACS = string.Empty;
        private string _mNMPSExactMatchYN = string.Empty;
        private string _useDVSAYN = string.Empty;
        private string _accidentDiagramToolYN = string.Empty;
        private string _nextDVSA = string.Empty;
        private string _activateTRACSAccidentYN = string.Empty;
        private string _activateTRACSCitationYN = string.Empty;
        private string _departmentPhrase = string.Empty;
        private string _nYAgencyDMVCode = string.Empty;
        private string _zenreTorActivatedYN = string.Empty;
        private string _emdYN = string.Empty;
        private string _proQaInterfaceYN = string.Empty;
        private string _lEACode = string.Empty;
        private string _exportAttendance = string.Empty;
        private string _asktoBackfillSiteYN = string.Empty;
        private string _requireActualSpeed = string.Empty;
        private string _rissNetExportYN = string.Empty;
        private string _privateCautionsPoliceYN = string.Empty;
        private string _privateCautionsFireYN = string.Empty;
        private string _privateCautionsEMSYN = string.Empty;
        private string _privateCautionsDispatchYN = string.Empty;
        private string _autoStartCall911YN = string.Empty;
        private string _maxServiceAttempts = string.Empty;
        private string _maximumFileSize = string.Empty;
        private string _fileSizeUnitType = string.Empty;
        private string _dispatchEmsYN = string.Empty;
        private string _closedCallHours = string.Empty;
        private string _defServiceArea = string.Empty;
        private string _usePhantomUnits = string.Empty;
        private string _multiAgencyConversionDate = string.Empty;
        private string _requireAlcoholInvolvedYN = string.Empty;
        private string _requireAlcoholInvolvedDate = string.Empty;
        private string _cargoTheftIBRImplementationDate = string.Empty;
        private string _collectRacialPassengerDataYN = string.Empty;
        private string _enableRacialProfileExportYN = string.Empty;
        private string _braraVikInterfaceYN = string.Empty;
        private string _manuallySearchNmsFromCallsYN = string.Empty;
        private string _defaultAutoRunStateQueryYN = string.Empty;
        private string _cADExchangeInterfaceYN = string.Empty;
        private string _cADExchangeIPAddress = string.Empty;
        private string _cADExchangePort = string.Empty;
        private string _autoGenNFIRSNum = string.Empty;
        private string _fireEditCallNoResp = string.Empty;
        private string _reportIbrByJur = string.Empty;
        private string _submitComplaintsWithoutApproval = string.Empty;
        private string _voidIncidents = string.Empty;
        private string _enforceOneVictimPerOffense = string.Empty;
        private string _useGoogleForDiagram = string.Empty;
        private string _citationsInCaseMgmt = string.Empty;
        private string _noDeleteBackfilledWarrants = string.Empty;
        private string _useFelonyFirstComplaintForm = string.Empty;
        private string _eCitRequireRaceYN = string.Empty;
        private string _initialStorageLocation = string.Empty;
        private string _reqSSBeforeCaseSave = string.Empty;
        private string _allowAgenciesToViewAttend = string.Empty;
        private string _felonyFirstStartDate = string.Empty;
        private string _useDoNotTone = string.Empty;
        private string _enrouteWithoutDispatch = string.Empty;
        private string _useCallSeconds = string.Empty;
        private string _cityCodeFIPS = string.Empty;
        private string _municipalityCode = string.Empty;
        private string _nJNIBRSDate = string.Empty;
        private string _autoSiteCautionYN = string.Empty;

        #endregion


        #region "Public Properties"
        /// <summary>
        /// Gets or sets whether or not to automatically trim fields that exceed N length..
        /// </summary>
        /// <remarks>Length is established per field in the appropriate set procedure.</remarks>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must change before the round trip below, because the setters that round
                // trip calls read it.
                _autoTrimFields = value;
                // Self-assignment re-runs every field through the record. The getter pads each
                // value to its width, and the setter slices the values back out and passes each
                // one to its property setter, which now trims or pads according to the new flag.
                // Example: with the flag off, City "Troy" is stored as Troy plus 21 spaces;
                // switching the flag on stores "Troy"; switching it back stores the padded form
                // again.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the number of reccord fields.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets the fixed recordpart length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            // Passed to GetRecord by the tRecBuffer getter as the length the built record must
            // reach.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the ZALVERO Object as an entire record (read/write).
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer first, so each read starts a fresh record instead of
                // appending to the text from the previous read.
                PrepAddToRecord();
                // Fields are appended strictly in number order. Offsets in the result therefore
                // come from this order plus tFieldLength, not from tFieldStartPosition, so the two
                // tables must agree for the offsets that table reports to be true.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is right-padded to the width from tFieldLength. Setters already
                    // cap stored values at that width, so each field contributes exactly its width
                    // and every later field lands at its listed offset.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), 0);
                }
                // Since each field contributes exactly its width, the built string is already 781
                // characters long and GetRecord returns it unchanged. GetRecord's padding only
                // matters when the built string is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the start of the new string. Any string is accepted,
                // including empty or null, because GetField turns slicing failures into empty
                // values instead of throwing.
                PrepGetField(value);
                // Reads the fields in the same order and widths the getter writes them. Example: a
                // 100-character input fills field 0 from characters 0 to 59 and field 1 from 60 to
                // 84. Field 2 needs characters up to 109, so its Substring throws, GetField
                // returns empty, and field 2 and every later field are set from an empty string,
                // then padded or trimmed per AutoTrimFields.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each slice goes through tSetFieldValue and so through the public property
                    // setter, which means the AutoTrimFields rule applies to parsed values as
                    // well. Only the first 781 characters are sliced; anything after them is never
                    // read.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Gets or sets Cr_DeptName - - (X(60))
        /// </summary>
        public string DeptName
        {
            // Returns the stored text as it is: right-padded to 60 if AutoTrimFields was off when
            // it was set, trimmed if it was on. tRecBuffer pads it again when writing the record,
            // so trailing padding makes no difference to the record; only removed leading spaces
            // do.
            get { return _deptName; }
            //length: 60
            set
            {
                // Field 0, record characters 0 to 59. A value longer than 60 keeps its first 60
                // characters exactly, untrimmed even with AutoTrimFields on; a value of 60 or
                // fewer goes to GetAutoTrimmedField. A null value throws at value.Length before
                // anything is stored, and the same holds for every setter below.
                if (value.Length > 60)
                    _deptName = value.Substring(0, 60);
                else
                    _deptName = GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Address1 - - (X(25))
        /// </summary>
        public string Address1
        {
            get { return _address1; }
            //length: 25
            set
            {
                // Field 1, characters 60 to 84, directly after the 60 characters of field 0.
                // Example: a 10-character value is stored with 15 trailing spaces when
                // AutoTrimFields is off, or without outer whitespace when it is on.
                if (value.Length > 25)
                    _address1 = value.Substring(0, 25);
                else
                    _address1 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Address2 - - (X(25))
        /// </summary>
        public string Address2
        {
            get { return _address2; }
            //length: 25
            set
            {
                // Field 2, characters 85 to 109. A 30-character value is cut to its first 25 and
                // stored without trimming, so trailing spaces inside those 25 survive even with
                // AutoTrimFields on.
                if (value.Length > 25)
                    _address2 = value.Substring(0, 25);
                else
                    _address2 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Gets or sets Dp_City - - (X(25))
        /// </summary>
        public string City
        {
            get { return _city; }
            //length: 25
            set
            {
                // Field 3, characters 110 to 134. With AutoTrimFields on, a value made only of
                // spaces is stored as an empty string; with it off, an empty value is stored as 25
                // spaces.
                if (value.Length > 25)
                    _city = value.Substring(0, 25);
                else
                    _city = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Gets or sets Dp_State - - (X(2))
        /// </summary>
        public string State
        {
            get { return _state; }
            //length: 2
            set
            {
                // Field 4, characters 135 to 136. Example: "ABC" is cut to "AB"; "A" becomes "A "
                // with AutoTrimFields off and stays "A" with it on.
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Zip - - (X(10))
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            //length: 10
            set
            {
                // Field 5, characters 137 to 146. Leading spaces are removed only when
                // AutoTrimFields is on and the value is 10 characters or fewer: " 1234" is then
                // stored as "1234" and written one place further left in the record.
                if (value.Length > 10)
                    _zip = value.Substring(0, 10);
                else
                    _zip = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_County - - (X(25))
        /// </summary>
        public string County
        {
            get { return _county; }
            //length: 25
            set
            {
                // Field 6, characters 147 to 171. Same rule as the other 25-wide fields: input
                // over 25 characters is cut, and anything shorter is trimmed or padded to 25 by
                // GetAutoTrimmedField.
                if (value.Length > 25)
                    _county = value.Substring(0, 25);
                else
                    _county = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Phone - - (X(14))
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            //length: 14
            set
            {
                // Field 7, characters 172 to 185. A 14-character value is exactly full width: with
                // AutoTrimFields off PadRight adds nothing, and with it on only outer whitespace
                // is removed.
                if (value.Length > 14)
                    _phone = value.Substring(0, 14);
                else
                    _phone = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CasePrefix - - (X(3))
        /// </summary>
        public string CasePrefix
        {
            get { return _casePrefix; }
            //length: 3
            set
            {
                // Field 8, characters 186 to 188. Example: "ABCD" is stored as "ABC"; "AB" is
                // stored as "AB " with AutoTrimFields off and as "AB" with it on.
                if (value.Length > 3)
                    _casePrefix = value.Substring(0, 3);
                else
                    _casePrefix = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PrePrintedForm - - (X(1))
        /// </summary>
        public string PrePrintedForm
        {
            get { return _prePrintedForm; }
            //length: 1
            set
            {
                // Field 9, the single character at 189. Longer input keeps only its first
                // character; an empty value becomes one space with AutoTrimFields off and stays
                // empty with it on.
                if (value.Length > 1)
                    _prePrintedForm = value.Substring(0, 1);
                else
                    _prePrintedForm = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllCanViewYN - - (X(1))
        /// </summary>
        public string AllCanViewYN
        {
            get { return _allCanViewYN; }
            //length: 1
            set
            {
                // Field 10, character 190. A longer value such as "ABC" is reduced to "A" by
                // Substring(0, 1), which bypasses trimming entirely.
                if (value.Length > 1)
                    _allCanViewYN = value.Substring(0, 1);
                else
                    _allCanViewYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseCaseManagementYN - - (X(1))
        /// </summary>
        public string UseCaseManagementYN
        {
            get { return _useCaseManagementYN; }
            //length: 1
            set
            {
                // Field 11, character 191. Because the cut happens before GetAutoTrimmedField, two
                // spaces are stored as one space even with AutoTrimFields on, while a single space
                // on its own is trimmed to empty.
                if (value.Length > 1)
                    _useCaseManagementYN = value.Substring(0, 1);
                else
                    _useCaseManagementYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_BailAdminFee - - (X(2))
        /// </summary>
        public string BailAdminFee
        {
            get { return _bailAdminFee; }
            //length: 2
            set
            {
                // Field 12, characters 192 to 193, the only two-wide field between 189 and 198. A
                // three-character value keeps its first two characters; a single character is
                // padded to two with AutoTrimFields off.
                if (value.Length > 2)
                    _bailAdminFee = value.Substring(0, 2);
                else
                    _bailAdminFee = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NoNarrativeDatesYN - - (X(1))
        /// </summary>
        public string NoNarrativeDatesYN
        {
            get { return _noNarrativeDatesYN; }
            //length: 1
            set
            {
                // Field 13, character 194. Stored values are never longer than one character, so
                // this field always fills exactly one character of the built record.
                if (value.Length > 1)
                    _noNarrativeDatesYN = value.Substring(0, 1);
                else
                    _noNarrativeDatesYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NoGreyScaleYN - - (X(1))
        /// </summary>
        public string NoGreyScaleYN
        {
            get { return _noGreyScaleYN; }
            //length: 1
            set
            {
                // Field 14, character 195. Assigning through tSetFieldValue(14, ...) lands here
                // and follows the same cut and trim rules as direct assignment.
                if (value.Length > 1)
                    _noGreyScaleYN = value.Substring(0, 1);
                else
                    _noGreyScaleYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_JurDescInCallLocYN - - (X(1))
        /// </summary>
        public string JurDescInCallLocYN
        {
            get { return _jurDescInCallLocYN; }
            //length: 1
            set
            {
                // Field 15, character 196. When tRecBuffer is parsed, this setter receives exactly
                // the one character at that offset, so the over-length branch is not taken on that
                // path.
                if (value.Length > 1)
                    _jurDescInCallLocYN = value.Substring(0, 1);
                else
                    _jurDescInCallLocYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MapYN - - (X(1))
        /// </summary>
        public string MapYN
        {
            get { return _mapYN; }
            //length: 1
            set
            {
                // Field 16, character 197. With AutoTrimFields on, a blank character read from the
                // record is stored as an empty string, and the getter then returns "" rather than
                // " ".
                if (value.Length > 1)
                    _mapYN = value.Substring(0, 1);
                else
                    _mapYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FileLabelByNum - - (X(1))
        /// </summary>
        public string FileLabelByNum
        {
            get { return _fileLabelByNum; }
            //length: 1
            set
            {
                // Field 17, character 198, the last one-character field before the run of 8-wide
                // fields that starts at 199.
                if (value.Length > 1)
                    _fileLabelByNum = value.Substring(0, 1);
                else
                    _fileLabelByNum = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtWarr - - (X(8))
        /// </summary>
        public string NextWarrant
        {
            get { return _nextWarrant; }
            //length: 8
            set
            {
                // Field 18, characters 199 to 206, first of nine consecutive 8-wide fields (18 to
                // 26). Example: "12345678X" is stored as "12345678"; "123" is stored as "123" plus
                // five spaces with AutoTrimFields off.
                if (value.Length > 8)
                    _nextWarrant = value.Substring(0, 8);
                else
                    _nextWarrant = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtCall - - (X(8))
        /// </summary>
        public string NextCall
        {
            get { return _nextCall; }
            //length: 8
            set
            {
                // Field 19, characters 207 to 214. Values are kept as text; nothing here checks or
                // parses digits, so any 8 characters are accepted.
                if (value.Length > 8)
                    _nextCall = value.Substring(0, 8);
                else
                    _nextCall = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtAcc - - (X(8))
        /// </summary>
        public string NextAccident
        {
            get { return _nextAccident; }
            //length: 8
            set
            {
                // Field 20, characters 215 to 222. Values of 8 characters or fewer pass through
                // GetAutoTrimmedField, so the stored length is exactly 8 when AutoTrimFields is
                // off and at most 8 when it is on.
                if (value.Length > 8)
                    _nextAccident = value.Substring(0, 8);
                else
                    _nextAccident = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtInc - - (X(8))
        /// </summary>
        public string NextIncident
        {
            get { return _nextIncident; }
            //length: 8
            set
            {
                // Field 21, characters 223 to 230. A value with leading spaces such as "  42"
                // keeps them when AutoTrimFields is off, stored as "  42" plus four spaces, and
                // loses them when it is on, stored as "42".
                if (value.Length > 8)
                    _nextIncident = value.Substring(0, 8);
                else
                    _nextIncident = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtArrest - - (X(8))
        /// </summary>
        public string NextArrest
        {
            get { return _nextArrest; }
            //length: 8
            set
            {
                // Field 22, characters 231 to 238. Over-length input is cut to its first 8
                // characters without any error, and the remainder is not kept anywhere.
                if (value.Length > 8)
                    _nextArrest = value.Substring(0, 8);
                else
                    _nextArrest = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtReg - - (X(8))
        /// </summary>
        public string NextRegistration
        {
            get { return _nextRegistration; }
            //length: 8
            set
            {
                // Field 23, characters 239 to 246. Same 8-wide rules as fields 18 to 26; its
                // offset is 199 + 5 × 8.
                if (value.Length > 8)
                    _nextRegistration = value.Substring(0, 8);
                else
                    _nextRegistration = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtFI - - (X(8))
        /// </summary>
        public string NextFieldInterview
        {
            get { return _nextFieldInterview; }
            //length: 8
            set
            {
                // Field 24, characters 247 to 254, at offset 199 + 6 × 8. An empty string is
                // stored as 8 spaces with AutoTrimFields off and as empty with it on.
                if (value.Length > 8)
                    _nextFieldInterview = value.Substring(0, 8);
                else
                    _nextFieldInterview = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtRstr - - (X(8))
        /// </summary>
        public string NextRestraint
        {
            get { return _nextRestraint; }
            //length: 8
            set
            {
                // Field 25, characters 255 to 262, at offset 199 + 7 × 8. A 9-character value
                // loses its last character, even if that character is not a space.
                if (value.Length > 8)
                    _nextRestraint = value.Substring(0, 8);
                else
                    _nextRestraint = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtProp - - (X(8))
        /// </summary>
        public string NextProperty
        {
            get { return _nextProperty; }
            //length: 8
            set
            {
                // Field 26, characters 263 to 270, the last of the 8-wide run; the 6-wide field 27
                // follows at 271.
                if (value.Length > 8)
                    _nextProperty = value.Substring(0, 8);
                else
                    _nextProperty = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefDist - - (X(6))
        /// </summary>
        public string DefDistrict
        {
            get { return _defDistrict; }
            //length: 6
            set
            {
                // Field 27, characters 271 to 276. Example: "ABCDEFG" is stored as "ABCDEF"; "AB"
                // is stored as "AB" plus four spaces with AutoTrimFields off.
                if (value.Length > 6)
                    _defDistrict = value.Substring(0, 6);
                else
                    _defDistrict = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllCallInfoInTearSheetsYN - - (X(1))
        /// </summary>
        public string AllCallInfoInTearSheetsYN
        {
            get { return _allCallInfoInTearSheetsYN; }
            //length: 1
            set
            {
                // Field 28, character 277, just after the 6-wide field 27. A longer value keeps
                // only its first character.
                if (value.Length > 1)
                    _allCallInfoInTearSheetsYN = value.Substring(0, 1);
                else
                    _allCallInfoInTearSheetsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RegionalNMSYN - - (X(1))
        /// </summary>
        public string RegionalNMSYN
        {
            get { return _regionalNMSYN; }
            //length: 1
            set
            {
                // Field 29, character 278. The stored value is one character, or empty when
                // AutoTrimFields is on and the input is blank.
                if (value.Length > 1)
                    _regionalNMSYN = value.Substring(0, 1);
                else
                    _regionalNMSYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Alarm09YN - - (X(1))
        /// </summary>
        public string Alarm09YN
        {
            get { return _alarm09YN; }
            //length: 1
            set
            {
                // Field 30, character 279. Nothing restricts which character is accepted; any
                // single character is stored as given.
                if (value.Length > 1)
                    _alarm09YN = value.Substring(0, 1);
                else
                    _alarm09YN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefOffInitReason - - (X(4))
        /// </summary>
        public string DefOffInitReason
        {
            get { return _defOffInitReason; }
            //length: 4
            set
            {
                // Field 31, characters 280 to 283, one of only two 4-wide fields (the other is
                // 200). Example: "ABCDE" is stored as "ABCD"; "AB" becomes "AB" plus two spaces
                // with AutoTrimFields off.
                if (value.Length > 4)
                    _defOffInitReason = value.Substring(0, 4);
                else
                    _defOffInitReason = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FMSMapCallsYN - - (X(1))
        /// </summary>
        public string FMSMapCallsYN
        {
            get { return _fMSMapCallsYN; }
            //length: 1
            set
            {
                // Field 32, character 284, right after the 4-wide field 31. Longer input keeps its
                // first character.
                if (value.Length > 1)
                    _fMSMapCallsYN = value.Substring(0, 1);
                else
                    _fMSMapCallsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefPost - - (X(6))
        /// </summary>
        public string DefPost
        {
            get { return _defPost; }
            //length: 6
            set
            {
                // Field 33, characters 285 to 290, 6 wide like fields 27, 78, 96, 167 and 172.
                // Input over 6 characters is cut; shorter values are padded to 6 or trimmed.
                if (value.Length > 6)
                    _defPost = value.Substring(0, 6);
                else
                    _defPost = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MNSearchES - - (X(1))
        /// </summary>
        public string MNSearchES
        {
            get { return _mNSearchES; }
            //length: 1
            set
            {
                // Field 34, character 291, first of a run of one-character fields that continues
                // through offset 308 (fields 34 to 51).
                if (value.Length > 1)
                    _mNSearchES = value.Substring(0, 1);
                else
                    _mNSearchES = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MobileActivated - - (X(1))
        /// </summary>
        public string MobileActivated
        {
            get { return _mobileActivated; }
            //length: 1
            set
            {
                // Field 35, character 292. As with every one-character field, "ab" becomes "a"
                // without trimming, keeping the original case.
                if (value.Length > 1)
                    _mobileActivated = value.Substring(0, 1);
                else
                    _mobileActivated = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CollegeInstalledYN - - (X(1))
        /// </summary>
        public string CollegeInstalledYN
        {
            get { return _collegeInstalledYN; }
            //length: 1
            set
            {
                // Field 36, character 293. With AutoTrimFields off a blank input is stored as a
                // single space, which tRecBuffer writes to the record unchanged.
                if (value.Length > 1)
                    _collegeInstalledYN = value.Substring(0, 1);
                else
                    _collegeInstalledYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TearSheetsYN - - (X(1))
        /// </summary>
        public string TearSheetsYN
        {
            get { return _tearSheetsYN; }
            //length: 1
            set
            {
                // Field 37, character 294. Parsing a record string shorter than 295 characters
                // leaves this field, and every later one, set from an empty string.
                if (value.Length > 1)
                    _tearSheetsYN = value.Substring(0, 1);
                else
                    _tearSheetsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CallVehMasterNamesYN - - (X(1))
        /// </summary>
        public string CallVehMasterNamesYN
        {
            get { return _callVehMasterNamesYN; }
            //length: 1
            set
            {
                // Field 38, character 295. The value is stored as given up to one character; its
                // case is not changed.
                if (value.Length > 1)
                    _callVehMasterNamesYN = value.Substring(0, 1);
                else
                    _callVehMasterNamesYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PPartyMasterNamesYN - - (X(1))
        /// </summary>
        public string PPartyMasterNamesYN
        {
            get { return _pPartyMasterNamesYN; }
            //length: 1
            set
            {
                // Field 39, character 296. Also reachable by number through tGetFieldValue(39) and
                // tSetFieldValue(39, ...).
                if (value.Length > 1)
                    _pPartyMasterNamesYN = value.Substring(0, 1);
                else
                    _pPartyMasterNamesYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FireAttendYN - - (X(1))
        /// </summary>
        public string FireAttendYN
        {
            get { return _fireAttendYN; }
            //length: 1
            set
            {
                // Field 40, character 297. tClearRec sets this to one space with AutoTrimFields
                // off, or to empty with it on.
                if (value.Length > 1)
                    _fireAttendYN = value.Substring(0, 1);
                else
                    _fireAttendYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CallsForServiceYNS - - (X(1))
        /// </summary>
        public string CallsForServiceYNS
        {
            get { return _callsForServiceYNS; }
            //length: 1
            set
            {
                // Field 41, character 298. Whatever single character is assigned is kept; the
                // setter does not check it against any set of codes.
                if (value.Length > 1)
                    _callsForServiceYNS = value.Substring(0, 1);
                else
                    _callsForServiceYNS = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowCaseNumGenYNM - - (X(1))
        /// </summary>
        public string AllowCaseNumGenYNM
        {
            get { return _allowCaseNumGenYNM; }
            //length: 1
            set
            {
                // Field 42, character 299. Over-length input such as "NO" keeps its first
                // character, "N".
                if (value.Length > 1)
                    _allowCaseNumGenYNM = value.Substring(0, 1);
                else
                    _allowCaseNumGenYNM = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_StatePoliceYN - - (X(1))
        /// </summary>
        public string StatePoliceYN
        {
            get { return _statePoliceYN; }
            //length: 1
            set
            {
                // Field 43, character 300, that is 299 + 1. Stored as one character, or as empty
                // when AutoTrimFields is on and the input is blank.
                if (value.Length > 1)
                    _statePoliceYN = value.Substring(0, 1);
                else
                    _statePoliceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MultiJurYN - - (X(1))
        /// </summary>
        public string MultiJurYN
        {
            get { return _multiJurYN; }
            //length: 1
            set
            {
                // Field 44, character 301. Values copied by tClone arrive here through the
                // tRecBuffer setter, already cut to one character.
                if (value.Length > 1)
                    _multiJurYN = value.Substring(0, 1);
                else
                    _multiJurYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispatchFireYN - - (X(1))
        /// </summary>
        public string DispatchFireYN
        {
            get { return _dispatchFireYN; }
            //length: 1
            set
            {
                // Field 45, character 302. Changing AutoTrimFields later re-runs this setter on
                // the current value through the tRecBuffer round trip.
                if (value.Length > 1)
                    _dispatchFireYN = value.Substring(0, 1);
                else
                    _dispatchFireYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SecurityYN - - (X(1))
        /// </summary>
        public string SecurityYN
        {
            get { return _securityYN; }
            //length: 1
            set
            {
                // Field 46, character 303. For a one-character value trimming only matters when
                // that character is whitespace, which it turns into an empty string.
                if (value.Length > 1)
                    _securityYN = value.Substring(0, 1);
                else
                    _securityYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_GeoYN - - (X(1))
        /// </summary>
        public string GeoYN
        {
            get { return _geoYN; }
            //length: 1
            set
            {
                // Field 47, character 304. A tab counts as whitespace for Trim, so a tab is stored
                // as empty with AutoTrimFields on but kept as a tab with it off.
                if (value.Length > 1)
                    _geoYN = value.Substring(0, 1);
                else
                    _geoYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LocalAreaNetworkYN - - (X(1))
        /// </summary>
        public string LocalAreaNetworkYN
        {
            get { return _localAreaNetworkYN; }
            //length: 1
            set
            {
                // Field 48, character 305. Like every setter here it writes only its own backing
                // field; nothing else in the record changes.
                if (value.Length > 1)
                    _localAreaNetworkYN = value.Substring(0, 1);
                else
                    _localAreaNetworkYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_BackfillJurYN - - (X(1))
        /// </summary>
        public string BackfillJurYN
        {
            get { return _backfillJurYN; }
            //length: 1
            set
            {
                // Field 49, character 306. Input of two or more characters is cut before any
                // trimming, so " X" is stored as a single space even with AutoTrimFields on.
                if (value.Length > 1)
                    _backfillJurYN = value.Substring(0, 1);
                else
                    _backfillJurYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CentralPoliceDBYN - - (X(1))
        /// </summary>
        public string CentralPoliceDBYN
        {
            get { return _centralPoliceDBYN; }
            //length: 1
            set
            {
                // Field 50, character 307. One-character rules apply: cut to the first character,
                // then padded to one or trimmed.
                if (value.Length > 1)
                    _centralPoliceDBYN = value.Substring(0, 1);
                else
                    _centralPoliceDBYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UpdateSexCrimeYN - - (X(1))
        /// </summary>
        public string UpdateSexCrimeYN
        {
            get { return _updateSexCrimeYN; }
            //length: 1
            set
            {
                // Field 51, character 308, the last of the one-character run that began at 291;
                // three 8-wide fields follow.
                if (value.Length > 1)
                    _updateSexCrimeYN = value.Substring(0, 1);
                else
                    _updateSexCrimeYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LastIBRerror - - (X(8))
        /// </summary>
        public string LastIBRerror
        {
            get { return _lastIBRerror; }
            //length: 8
            set
            {
                // Field 52, characters 309 to 316, first of three 8-wide fields (52 to 54).
                // Example: "ABCDEFGHI" is stored as "ABCDEFGH".
                if (value.Length > 8)
                    _lastIBRerror = value.Substring(0, 8);
                else
                    _lastIBRerror = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LastIBRgen - - (X(8))
        /// </summary>
        public string LastIBRgen
        {
            get { return _lastIBRgen; }
            //length: 8
            set
            {
                // Field 53, characters 317 to 324. The getter pads it back to 8 when writing, so
                // field 54 stays at 325 whether or not the stored value was trimmed.
                if (value.Length > 8)
                    _lastIBRgen = value.Substring(0, 8);
                else
                    _lastIBRgen = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_IBRbegin - - (X(8))
        /// </summary>
        public string IBRbegin
        {
            get { return _iBRbegin; }
            //length: 8
            set
            {
                // Field 54, characters 325 to 332, ending the 8-wide run. The content is plain
                // text; no format is checked.
                if (value.Length > 8)
                    _iBRbegin = value.Substring(0, 8);
                else
                    _iBRbegin = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Troop - - (X(3))
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            //length: 3
            set
            {
                // Field 55, characters 333 to 335. Example: "ABCD" is stored as "ABC"; "A" is
                // stored as "A" plus two spaces with AutoTrimFields off.
                if (value.Length > 3)
                    _troop = value.Substring(0, 3);
                else
                    _troop = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Barracks - - (X(3))
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
            //length: 3
            set
            {
                // Field 56, characters 336 to 338, 3 wide like field 55 just before it.
                if (value.Length > 3)
                    _barracks = value.Substring(0, 3);
                else
                    _barracks = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RegistryDesignator - - (X(10))
        /// </summary>
        public string RegistryDesignator
        {
            get { return _registryDesignator; }
            //length: 10
            set
            {
                // Field 57, characters 339 to 348. A 12-character value keeps its first 10; a
                // 4-character one gains 6 trailing spaces when AutoTrimFields is off.
                if (value.Length > 10)
                    _registryDesignator = value.Substring(0, 10);
                else
                    _registryDesignator = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_OBTNcode - - (X(3))
        /// </summary>
        public string OBTNcode
        {
            get { return _oBTNcode; }
            //length: 3
            set
            {
                // Field 58, characters 349 to 351. Values longer than 3 are cut with Substring and
                // so keep any trailing spaces that fall within the first three characters.
                if (value.Length > 3)
                    _oBTNcode = value.Substring(0, 3);
                else
                    _oBTNcode = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ORI - - (X(9))
        /// </summary>
        public string ORI
        {
            get { return _oRI; }
            //length: 9
            set
            {
                // Field 59, characters 352 to 360, the only 9-wide field. Example: a 10-character
                // value keeps its first 9; a 7-character one gains 2 trailing spaces with
                // AutoTrimFields off.
                if (value.Length > 9)
                    _oRI = value.Substring(0, 9);
                else
                    _oRI = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SimulatorNum - - (X(13))
        /// </summary>
        public string SimulatorNum
        {
            get { return _simulatorNum; }
            //length: 13
            set
            {
                // Field 60, characters 361 to 373, the only 13-wide field; 361 + 13 = 374, where
                // field 61 starts.
                if (value.Length > 13)
                    _simulatorNum = value.Substring(0, 13);
                else
                    _simulatorNum = GetAutoTrimmedField(value, 13);
            }
        }

        /// <summary>
        /// Gets or sets Dp_BreathalyzerType - - (X(1))
        /// </summary>
        public string BreathalyzerType
        {
            get { return _breathalyzerType; }
            //length: 1
            set
            {
                // Field 61, character 374. Over-length input keeps only its first character.
                if (value.Length > 1)
                    _breathalyzerType = value.Substring(0, 1);
                else
                    _breathalyzerType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_JuvenileAge - - (X(2))
        /// </summary>
        public string JuvenileAge
        {
            get { return _juvenileAge; }
            //length: 2
            set
            {
                // Field 62, characters 375 to 376. Stored as text: "123" becomes "12", and "7"
                // becomes "7 " with AutoTrimFields off, not a zero-padded number.
                if (value.Length > 2)
                    _juvenileAge = value.Substring(0, 2);
                else
                    _juvenileAge = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Court - - (X(10))
        /// </summary>
        public string Court
        {
            get { return _court; }
            //length: 10
            set
            {
                // Field 63, characters 377 to 386. Same 10-wide rules as fields 5, 57, 112, 116,
                // 119, 120 and 180.
                if (value.Length > 10)
                    _court = value.Substring(0, 10);
                else
                    _court = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Area - - (X(3))
        /// </summary>
        public string Area
        {
            get { return _area; }
            //length: 3
            set
            {
                // Field 64, characters 387 to 389, first of three 3-wide fields (64 to 66).
                if (value.Length > 3)
                    _area = value.Substring(0, 3);
                else
                    _area = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Exchange - - (X(3))
        /// </summary>
        public string Exchange
        {
            get { return _exchange; }
            //length: 3
            set
            {
                // Field 65, characters 390 to 392. Example: "12" is stored as "12 " with
                // AutoTrimFields off and as "12" with it on.
                if (value.Length > 3)
                    _exchange = value.Substring(0, 3);
                else
                    _exchange = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Jur - - (X(3))
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            //length: 3
            set
            {
                // Field 66, characters 393 to 395; the 7-wide field 67 follows at 396.
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CourtOfficer - - (X(7))
        /// </summary>
        public string CourtOfficer
        {
            get { return _courtOfficer; }
            //length: 7
            set
            {
                // Field 67, characters 396 to 402. A value of exactly 7 characters is stored
                // unchanged when AutoTrimFields is off and without outer whitespace when it is on.
                if (value.Length > 7)
                    _courtOfficer = value.Substring(0, 7);
                else
                    _courtOfficer = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ZALVERORegString - - (X(61))
        /// </summary>
        public string ZALVERORegString
        {
            get { return _zalveRoRegString; }
            //length: 61
            set
            {
                // Field 68, characters 403 to 463, the widest field. A value longer than 61 keeps
                // its first 61 characters; tRecBuffer writes it padded to 61, so field 69 starts
                // at 464.
                if (value.Length > 61)
                    _zalveRoRegString = value.Substring(0, 61);
                else
                    _zalveRoRegString = GetAutoTrimmedField(value, 61);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispType - - (X(1))
        /// </summary>
        public string DispType
        {
            get { return _dispType; }
            //length: 1
            set
            {
                // Field 69, character 464, first of a run of one-character fields through offset
                // 470.
                if (value.Length > 1)
                    _dispType = value.Substring(0, 1);
                else
                    _dispType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseDivisionsYN - - (X(1))
        /// </summary>
        public string UseDivisionsYN
        {
            get { return _useDivisionsYN; }
            //length: 1
            set
            {
                // Field 70, character 465. Any single character is accepted as given.
                if (value.Length > 1)
                    _useDivisionsYN = value.Substring(0, 1);
                else
                    _useDivisionsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseSecondMailLogon - - (X(1))
        /// </summary>
        public string UseSecondMailLogonYN
        {
            get { return _useSecondMailLogonYN; }
            //length: 1
            set
            {
                // Field 71, character 466. The setter accepts any character; only the length is
                // enforced.
                if (value.Length > 1)
                    _useSecondMailLogonYN = value.Substring(0, 1);
                else
                    _useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TimeOffOnTheFlyYN - - (X(1))
        /// </summary>
        public string TimeOffOnTheFlyYN
        {
            get { return _timeOffOnTheFlyYN; }
            //length: 1
            set
            {
                // Field 72, character 467. A blank value becomes " " or "" depending on
                // AutoTrimFields at the moment of assignment.
                if (value.Length > 1)
                    _timeOffOnTheFlyYN = value.Substring(0, 1);
                else
                    _timeOffOnTheFlyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_enroutePoliceConsoleDefaultYN - - (X(1))
        /// </summary>
        public string EnroutePoliceConsoleDefaultYN
        {
            get { return _enroutePoliceConsoleDefaultYN; }
            //length: 1
            set
            {
                // Field 73, character 468. tFieldByName returns 73 only for the exact,
                // case-matching property name.
                if (value.Length > 1)
                    _enroutePoliceConsoleDefaultYN = value.Substring(0, 1);
                else
                    _enroutePoliceConsoleDefaultYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_enrouteFireConsoleDefaultYN - - (X(1))
        /// </summary>
        public string EnrouteFireConsoleDefaultYN
        {
            get { return _enrouteFireConsoleDefaultYN; }
            //length: 1
            set
            {
                // Field 74, character 469. Longer input is cut to its first character without
                // trimming.
                if (value.Length > 1)
                    _enrouteFireConsoleDefaultYN = value.Substring(0, 1);
                else
                    _enrouteFireConsoleDefaultYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuggestUnassignedFireUnitYN - - (X(1))
        /// </summary>
        public string SuggestUnassignedFireUnitYN
        {
            get { return _suggestUnassignedFireUnitYN; }
            //length: 1
            set
            {
                // Field 75, character 470; the 3-wide field 76 follows at 471.
                if (value.Length > 1)
                    _suggestUnassignedFireUnitYN = value.Substring(0, 1);
                else
                    _suggestUnassignedFireUnitYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LookupListLimit - - (X(3))
        /// </summary>
        public string LookupListLimit
        {
            get { return _lookupListLimit; }
            //length: 3
            set
            {
                // Field 76, characters 471 to 473. Kept as text: "1000" is cut to "100", and "25"
                // becomes "25 " with AutoTrimFields off.
                if (value.Length > 3)
                    _lookupListLimit = value.Substring(0, 3);
                else
                    _lookupListLimit = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressComplainingOfficerYN - - (X(1))
        /// </summary>
        public string SuppressComplainingOfficer
        {
            get { return _suppressComplainingOfficer; }
            //length: 1
            set
            {
                // Field 77, character 474, between two wider fields: 76 is 3 wide and 78 is 6
                // wide.
                if (value.Length > 1)
                    _suppressComplainingOfficer = value.Substring(0, 1);
                else
                    _suppressComplainingOfficer = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_Notused2 - - (X(6))
        /// </summary>
        public string Notused2
        {
            get { return _notused2; }
            //length: 6
            set
            {
                // Field 78, characters 475 to 480. Like every field it takes its full width in the
                // record; an unset value is written as 6 spaces.
                if (value.Length > 6)
                    _notused2 = value.Substring(0, 6);
                else
                    _notused2 = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CentralFireDBYN - - (X(1))
        /// </summary>
        public string CentralFireDBYN
        {
            get { return _centralFireDBYN; }
            //length: 1
            set
            {
                // Field 79, character 481, start of a run of one-character fields through offset
                // 492 (fields 79 to 90).
                if (value.Length > 1)
                    _centralFireDBYN = value.Substring(0, 1);
                else
                    _centralFireDBYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseMailYN - - (X(1))
        /// </summary>
        public string UseMailYN
        {
            get { return _useMailYN; }
            //length: 1
            set
            {
                // Field 80, character 482. Cut to one character, then padded or trimmed per
                // AutoTrimFields.
                if (value.Length > 1)
                    _useMailYN = value.Substring(0, 1);
                else
                    _useMailYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowResetYN - - (X(1))
        /// </summary>
        public string AllowResetYN
        {
            get { return _allowResetYN; }
            //length: 1
            set
            {
                // Field 81, character 483. tClone copies this from a same-named source through the
                // record string, not by reading this field directly.
                if (value.Length > 1)
                    _allowResetYN = value.Substring(0, 1);
                else
                    _allowResetYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FireAssYN - - (X(1))
        /// </summary>
        public string FireAssYN
        {
            get { return _fireAssYN; }
            //length: 1
            set
            {
                // Field 82, character 484. A record string shorter than 485 characters leaves this
                // field set from an empty string.
                if (value.Length > 1)
                    _fireAssYN = value.Substring(0, 1);
                else
                    _fireAssYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressDOB - - (X(1))
        /// </summary>
        public string SuppressDOB
        {
            get { return _suppressDOB; }
            //length: 1
            set
            {
                // Field 83, character 485. The stored value is always either one character or
                // empty.
                if (value.Length > 1)
                    _suppressDOB = value.Substring(0, 1);
                else
                    _suppressDOB = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressSSN - - (X(1))
        /// </summary>
        public string SuppressSSN
        {
            get { return _suppressSSN; }
            //length: 1
            set
            {
                // Field 84, character 486. Same one-character rule: input such as "AB" is stored
                // as "A".
                if (value.Length > 1)
                    _suppressSSN = value.Substring(0, 1);
                else
                    _suppressSSN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressPhone - - (X(1))
        /// </summary>
        public string SuppressPhone
        {
            get { return _suppressPhone; }
            //length: 1
            set
            {
                // Field 85, character 487. With AutoTrimFields on, a whitespace character assigned
                // here is stored as an empty string.
                if (value.Length > 1)
                    _suppressPhone = value.Substring(0, 1);
                else
                    _suppressPhone = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressPolice - - (X(1))
        /// </summary>
        public string SuppressPolice
        {
            get { return _suppressPolice; }
            //length: 1
            set
            {
                // Field 86, character 488. Values reach here directly, through tSetFieldValue(86,
                // ...), or from the tRecBuffer setter, with the same result each way.
                if (value.Length > 1)
                    _suppressPolice = value.Substring(0, 1);
                else
                    _suppressPolice = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseMoveUpActionPlanYN - - (X(1))
        /// </summary>
        public string UseMoveUpActionPlan
        {
            get { return _useMoveUpActionPlan; }
            //length: 1
            set
            {
                // Field 87, character 489. Length is the only rule the setter enforces.
                if (value.Length > 1)
                    _useMoveUpActionPlan = value.Substring(0, 1);
                else
                    _useMoveUpActionPlan = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ImagingOptionYN - - (X(1))
        /// </summary>
        public string ImagingOption
        {
            get { return _imagingOption; }
            //length: 1
            set
            {
                // Field 88, character 490. An empty value is written to the record as one space
                // regardless of AutoTrimFields, because the tRecBuffer getter pads it.
                if (value.Length > 1)
                    _imagingOption = value.Substring(0, 1);
                else
                    _imagingOption = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_VehicleOptionYN - - (X(1))
        /// </summary>
        public string VehicleOptionYN
        {
            get { return _vehicleOptionYN; }
            //length: 1
            set
            {
                // Field 89, character 491. Over-length input keeps its first character only.
                if (value.Length > 1)
                    _vehicleOptionYN = value.Substring(0, 1);
                else
                    _vehicleOptionYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SequentialViewerYN - - (X(1))
        /// </summary>
        public string SequentialViewerYN
        {
            get { return _sequentialViewerYN; }
            //length: 1
            set
            {
                // Field 90, character 492; the 3-wide field 91 follows at 493.
                if (value.Length > 1)
                    _sequentialViewerYN = value.Substring(0, 1);
                else
                    _sequentialViewerYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CoveringJur - - (X(3))
        /// </summary>
        public string CoveringJur
        {
            get { return _coveringJur; }
            //length: 3
            set
            {
                // Field 91, characters 493 to 495. Example: "ABCD" is stored as "ABC"; " AB" is
                // stored as "AB" with AutoTrimFields on, which moves it one place left in the
                // record.
                if (value.Length > 3)
                    _coveringJur = value.Substring(0, 3);
                else
                    _coveringJur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_E911YN - - (X(1))
        /// </summary>
        public string E911YN
        {
            get { return _e911YN; }
            //length: 1
            set
            {
                // Field 92, character 496, first of the one-character fields 92 to 95.
                if (value.Length > 1)
                    _e911YN = value.Substring(0, 1);
                else
                    _e911YN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowAllThatApplyYN - - (X(1))
        /// </summary>
        public string AllowAllThatApplyYN
        {
            get { return _allowAllThatApplyYN; }
            //length: 1
            set
            {
                // Field 93, character 497. Any character is accepted; only the length is enforced.
                if (value.Length > 1)
                    _allowAllThatApplyYN = value.Substring(0, 1);
                else
                    _allowAllThatApplyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuicideFormYN - - (X(1))
        /// </summary>
        public string SuicideFormYN
        {
            get { return _suicideFormYN; }
            //length: 1
            set
            {
                // Field 94, character 498. A blank assignment stores one space with AutoTrimFields
                // off.
                if (value.Length > 1)
                    _suicideFormYN = value.Substring(0, 1);
                else
                    _suicideFormYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AutoHazardYN - - (X(1))
        /// </summary>
        public string AutoHazardYN
        {
            get { return _autoHazardYN; }
            //length: 1
            set
            {
                // Field 95, character 499; the 6-wide field 96 starts at 500.
                if (value.Length > 1)
                    _autoHazardYN = value.Substring(0, 1);
                else
                    _autoHazardYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefZone - - (X(6))
        /// </summary>
        public string DefZone
        {
            get { return _defZone; }
            //length: 6
            set
            {
                // Field 96, characters 500 to 505. Example: "ABCDEFGH" is stored as "ABCDEF"; "AB"
                // is stored as "AB" plus four spaces with AutoTrimFields off.
                if (value.Length > 6)
                    _defZone = value.Substring(0, 6);
                else
                    _defZone = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseSubdivisionsYN - - (X(1))
        /// </summary>
        public string UseSubdivisionsYN
        {
            get { return _useSubdivisionsYN; }
            //length: 1
            set
            {
                // Field 97, character 506, first of the one-character fields 97 to 103.
                if (value.Length > 1)
                    _useSubdivisionsYN = value.Substring(0, 1);
                else
                    _useSubdivisionsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SuppressSpeedBackfillYN - - (X(1))
        /// </summary>
        public string SuppressSpeedBackfillYN
        {
            get { return _suppressSpeedBackfillYN; }
            //length: 1
            set
            {
                // Field 98, character 507. Longer values are cut to one character before any
                // trimming takes place.
                if (value.Length > 1)
                    _suppressSpeedBackfillYN = value.Substring(0, 1);
                else
                    _suppressSpeedBackfillYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispatchAnyDutyYN - - (X(1))
        /// </summary>
        public string DispatchAnyDutyYN
        {
            get { return _dispatchAnyDutyYN; }
            //length: 1
            set
            {
                // Field 99, character 508. The value is stored as text exactly as cut, padded or
                // trimmed.
                if (value.Length > 1)
                    _dispatchAnyDutyYN = value.Substring(0, 1);
                else
                    _dispatchAnyDutyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispatchAlreadyOnYN - - (X(1))
        /// </summary>
        public string DispatchAlreadyOnYN
        {
            get { return _dispatchAlreadyOnYN; }
            //length: 1
            set
            {
                // Field 100, character 509. tGetFieldValue(100) returns this stored value
                // unchanged.
                if (value.Length > 1)
                    _dispatchAlreadyOnYN = value.Substring(0, 1);
                else
                    _dispatchAlreadyOnYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowFieldInterview - - (X(1))
        /// </summary>
        public string AllowFieldInterview
        {
            get { return _allowFieldInterview; }
            //length: 1
            set
            {
                // Field 101, character 510. A tab or space assigned with AutoTrimFields on becomes
                // an empty string.
                if (value.Length > 1)
                    _allowFieldInterview = value.Substring(0, 1);
                else
                    _allowFieldInterview = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CentralDispDBYN - - (X(1))
        /// </summary>
        public string CentralDispDBYN
        {
            get { return _centralDispDBYN; }
            //length: 1
            set
            {
                // Field 102, character 511. Same one-character rules as its neighbours.
                if (value.Length > 1)
                    _centralDispDBYN = value.Substring(0, 1);
                else
                    _centralDispDBYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_GeoForceIntersectionYN - - (X(1))
        /// </summary>
        public string GeoForceIntersectionYN
        {
            get { return _geoForceIntersectionYN; }
            //length: 1
            set
            {
                // Field 103, character 512; the 8-wide field 104 follows at 513.
                if (value.Length > 1)
                    _geoForceIntersectionYN = value.Substring(0, 1);
                else
                    _geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NotUsed - - (X(8))
        /// </summary>
        public string NotUsed
        {
            get { return _notUsed; }
            //length: 8
            set
            {
                // Field 104, characters 513 to 520. It occupies its 8 characters in every record,
                // so all later offsets depend on its width.
                if (value.Length > 8)
                    _notUsed = value.Substring(0, 8);
                else
                    _notUsed = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseBarcode - - (X(1))
        /// </summary>
        public string UseBarcode
        {
            get { return _useBarcode; }
            //length: 1
            set
            {
                // Field 105, character 521, first of the one-character fields 105 to 107.
                if (value.Length > 1)
                    _useBarcode = value.Substring(0, 1);
                else
                    _useBarcode = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_StateIntActivated - - (X(1))
        /// </summary>
        public string StateIntActivated
        {
            get { return _stateIntActivated; }
            //length: 1
            set
            {
                // Field 106, character 522. Over-length input keeps its first character.
                if (value.Length > 1)
                    _stateIntActivated = value.Substring(0, 1);
                else
                    _stateIntActivated = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ConsoleUpdateMethod - - (X(1))
        /// </summary>
        public string ConsoleUpdateMethod
        {
            get { return _consoleUpdateMethod; }
            //length: 1
            set
            {
                // Field 107, character 523. Any single character is stored without validation.
                if (value.Length > 1)
                    _consoleUpdateMethod = value.Substring(0, 1);
                else
                    _consoleUpdateMethod = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefPrintLogType - - (X(3))
        /// </summary>
        public string DefPrintLogType
        {
            get { return _defPrintLogType; }
            //length: 3
            set
            {
                // Field 108, characters 524 to 526. Example: "ABCD" is stored as "ABC"; "A" is
                // stored as "A" plus two spaces with AutoTrimFields off.
                if (value.Length > 3)
                    _defPrintLogType = value.Substring(0, 3);
                else
                    _defPrintLogType = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefSingleLogType - - (X(3))
        /// </summary>
        public string DefSingleLogType
        {
            get { return _defSingleLogType; }
            //length: 3
            set
            {
                // Field 109, characters 527 to 529, 3 wide like field 108 before it.
                if (value.Length > 3)
                    _defSingleLogType = value.Substring(0, 3);
                else
                    _defSingleLogType = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_BarcodeEnabledYN - - (X(1))
        /// </summary>
        public string BarcodeEnabled
        {
            get { return _barcodeEnabled; }
            //length: 1
            set
            {
                // Field 110, character 530. One-character rules apply.
                if (value.Length > 1)
                    _barcodeEnabled = value.Substring(0, 1);
                else
                    _barcodeEnabled = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LatLonNewCallsYN - - (X(1))
        /// </summary>
        public string LatLonNewCalls
        {
            get { return _latLonNewCalls; }
            //length: 1
            set
            {
                // Field 111, character 531; the 10-wide field 112 begins at 532.
                if (value.Length > 1)
                    _latLonNewCalls = value.Substring(0, 1);
                else
                    _latLonNewCalls = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispatchingAgency - - (X(10))
        /// </summary>
        public string DispatchingAgency
        {
            get { return _dispatchingAgency; }
            //length: 10
            set
            {
                // Field 112, characters 532 to 541. An 11-character value keeps its first 10; a
                // shorter one is padded or trimmed.
                if (value.Length > 10)
                    _dispatchingAgency = value.Substring(0, 10);
                else
                    _dispatchingAgency = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MunicipalCitationsYN - - (X(1))
        /// </summary>
        public string MunicipalCitations
        {
            get { return _municipalCitations; }
            //length: 1
            set
            {
                // Field 113, character 542. Longer input is cut to one character.
                if (value.Length > 1)
                    _municipalCitations = value.Substring(0, 1);
                else
                    _municipalCitations = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CasePrintDatesYN - - (X(1))
        /// </summary>
        public string casePrintDates
        {
            get { return _casePrintDates; }
            //length: 1
            set
            {
                // Field 114, character 543. The property name starts with a lower-case letter, and
                // tFieldByName matches it only when spelled exactly that way.
                if (value.Length > 1)
                    _casePrintDates = value.Substring(0, 1);
                else
                    _casePrintDates = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AdvancedPublicSafetyInt - - (X(1))
        /// </summary>
        public string AdvancedPublicSafetyInt
        {
            get { return _advancedPublicSafetyInt; }
            //length: 1
            set
            {
                // Field 115, character 544; field 116, which is 10 wide, follows at 545.
                if (value.Length > 1)
                    _advancedPublicSafetyInt = value.Substring(0, 1);
                else
                    _advancedPublicSafetyInt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TrafficCourt - - (X(10))
        /// </summary>
        public string TrafficCourt
        {
            get { return _trafficCourt; }
            //length: 10
            set
            {
                // Field 116, characters 545 to 554. Same 10-wide rules as field 63.
                if (value.Length > 10)
                    _trafficCourt = value.Substring(0, 10);
                else
                    _trafficCourt = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TrafficCourtOfficer - - (X(7))
        /// </summary>
        public string TrafficCourtOfficer
        {
            get { return _trafficCourtOfficer; }
            //length: 7
            set
            {
                // Field 117, characters 555 to 561, 7 wide like field 67.
                if (value.Length > 7)
                    _trafficCourtOfficer = value.Substring(0, 7);
                else
                    _trafficCourtOfficer = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TrafficWeekDay - - (X(1))
        /// </summary>
        public string TrafficWeekDay
        {
            get { return _trafficWeekDay; }
            //length: 1
            set
            {
                // Field 118, character 562. Stored as one character of text; no range of values is
                // checked.
                if (value.Length > 1)
                    _trafficWeekDay = value.Substring(0, 1);
                else
                    _trafficWeekDay = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CourtStatus - - (X(10))
        /// </summary>
        public string CourtStatus
        {
            get { return _courtStatus; }
            //length: 10
            set
            {
                // Field 119, characters 563 to 572. Example: a 12-character value keeps its first
                // 10.
                if (value.Length > 10)
                    _courtStatus = value.Substring(0, 10);
                else
                    _courtStatus = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_TrafficCourtStatus - - (X(10))
        /// </summary>
        public string TrafficCourtStatus
        {
            get { return _trafficCourtStatus; }
            //length: 10
            set
            {
                // Field 120, characters 573 to 582, 10 wide like field 119.
                if (value.Length > 10)
                    _trafficCourtStatus = value.Substring(0, 10);
                else
                    _trafficCourtStatus = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LastCitgen - - (X(8))
        /// </summary>
        public string LastCitgen
        {
            get { return _lastCitgen; }
            //length: 8
            set
            {
                // Field 121, characters 583 to 590. Kept as 8 characters of text; no format is
                // checked.
                if (value.Length > 8)
                    _lastCitgen = value.Substring(0, 8);
                else
                    _lastCitgen = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MoveUpCoversUsualYN - - (X(1))
        /// </summary>
        public string MoveUpCoversUsualYN
        {
            get { return _moveUpCoversUsualYN; }
            //length: 1
            set
            {
                // Field 122, character 591, first of the one-character fields 122 to 128.
                if (value.Length > 1)
                    _moveUpCoversUsualYN = value.Substring(0, 1);
                else
                    _moveUpCoversUsualYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CentralEmsDbYN - - (X(1))
        /// </summary>
        public string CentralEmsDbYN
        {
            get { return _centralEmsDbYN; }
            //length: 1
            set
            {
                // Field 123, character 592. One-character rules apply.
                if (value.Length > 1)
                    _centralEmsDbYN = value.Substring(0, 1);
                else
                    _centralEmsDbYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_XAgencyYN - - (X(1))
        /// </summary>
        public string XAgencyYN
        {
            get { return _xAgencyYN; }
            //length: 1
            set
            {
                // Field 124, character 593. Over-length input keeps only its first character.
                if (value.Length > 1)
                    _xAgencyYN = value.Substring(0, 1);
                else
                    _xAgencyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RacialProfileYN - - (X(1))
        /// </summary>
        public string RacialProfileYN
        {
            get { return _racialProfileYN; }
            //length: 1
            set
            {
                // Field 125, character 594. A blank value is one space with AutoTrimFields off and
                // empty with it on.
                if (value.Length > 1)
                    _racialProfileYN = value.Substring(0, 1);
                else
                    _racialProfileYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RMSIntYN - - (X(1))
        /// </summary>
        public string RMSIntYN
        {
            get { return _rMSIntYN; }
            //length: 1
            set
            {
                // Field 126, character 595. Any character is accepted.
                if (value.Length > 1)
                    _rMSIntYN = value.Substring(0, 1);
                else
                    _rMSIntYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MPSIntYN - - (X(1))
        /// </summary>
        public string MPSIntYN
        {
            get { return _mPSIntYN; }
            //length: 1
            set
            {
                // Field 127, character 596, number 127 in each of the switch tables below.
                if (value.Length > 1)
                    _mPSIntYN = value.Substring(0, 1);
                else
                    _mPSIntYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_eCitationYN - - (X(1))
        /// </summary>
        public string UseECitationYN
        {
            get { return _useECitationYN; }
            //length: 1
            set
            {
                // Field 128, character 597; the 3-wide field 129 follows at 598.
                if (value.Length > 1)
                    _useECitationYN = value.Substring(0, 1);
                else
                    _useECitationYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_eCitationORI - - (X(3))
        /// </summary>
        public string ECitationORI
        {
            get { return _eCitationORI; }
            //length: 3
            set
            {
                // Field 129, characters 598 to 600. Example: "ABCD" is stored as "ABC".
                if (value.Length > 3)
                    _eCitationORI = value.Substring(0, 3);
                else
                    _eCitationORI = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RelayInterfaceYN - - (X(1))
        /// </summary>
        public string RelayInterface
        {
            get { return _relayInterface; }
            //length: 1
            set
            {
                // Field 130, character 601, first of the one-character fields 130 to 136.
                if (value.Length > 1)
                    _relayInterface = value.Substring(0, 1);
                else
                    _relayInterface = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseTxtToSpkYN - - (X(1))
        /// </summary>
        public string UseTxtToSpkYN
        {
            get { return _useTxtToSpkYN; }
            //length: 1
            set
            {
                // Field 131, character 602. Cut to one character, then padded or trimmed.
                if (value.Length > 1)
                    _useTxtToSpkYN = value.Substring(0, 1);
                else
                    _useTxtToSpkYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseSpkToTxtYN - - (X(1))
        /// </summary>
        public string UseSpkToTxtYN
        {
            get { return _useSpkToTxtYN; }
            //length: 1
            set
            {
                // Field 132, character 603. One-character rules apply.
                if (value.Length > 1)
                    _useSpkToTxtYN = value.Substring(0, 1);
                else
                    _useSpkToTxtYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowMinimumVoidYN - - (X(1))
        /// </summary>
        public string AllowMinimumVoidYN
        {
            get { return _allowMinimumVoidYN; }
            //length: 1
            set
            {
                // Field 133, character 604. Longer input keeps its first character without
                // trimming.
                if (value.Length > 1)
                    _allowMinimumVoidYN = value.Substring(0, 1);
                else
                    _allowMinimumVoidYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefaultCourtOfficerYN - - (X(1))
        /// </summary>
        public string DefaultCourtOfficer
        {
            get { return _defaultCourtOfficer; }
            //length: 1
            set
            {
                // Field 134, character 605. One character wide, unlike the 7-wide fields 67 and
                // 117.
                if (value.Length > 1)
                    _defaultCourtOfficer = value.Substring(0, 1);
                else
                    _defaultCourtOfficer = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseSignaturesYN - - (X(1))
        /// </summary>
        public string UseSignatures
        {
            get { return _useSignatures; }
            //length: 1
            set
            {
                // Field 135, character 606. Any single character is stored.
                if (value.Length > 1)
                    _useSignatures = value.Substring(0, 1);
                else
                    _useSignatures = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowCitationNumYN - - (X(1))
        /// </summary>
        public string AllowCitationNum
        {
            get { return _allowCitationNum; }
            //length: 1
            set
            {
                // Field 136, character 607; the 5-wide field 137 starts at 608.
                if (value.Length > 1)
                    _allowCitationNum = value.Substring(0, 1);
                else
                    _allowCitationNum = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RedactionDefault - - (X(5))
        /// </summary>
        public string RedactionDefault
        {
            get { return _redactionDefault; }
            //length: 5
            set
            {
                // Field 137, characters 608 to 612. Example: "ABCDEF" is stored as "ABCDE"; "AB"
                // is stored as "AB" plus three spaces with AutoTrimFields off.
                if (value.Length > 5)
                    _redactionDefault = value.Substring(0, 5);
                else
                    _redactionDefault = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RedactionHyperlink - - (X(5))
        /// </summary>
        public string RedactionHyperlink
        {
            get { return _redactionHyperlink; }
            //length: 5
            set
            {
                // Field 138, characters 613 to 617, 5 wide like field 137.
                if (value.Length > 5)
                    _redactionHyperlink = value.Substring(0, 5);
                else
                    _redactionHyperlink = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowSOLRARA - - (X(1))
        /// </summary>
        public string AllowSOLRARA
        {
            get { return _allowSOLRARA; }
            //length: 1
            set
            {
                // Field 139, character 618, first of the one-character fields 139 to 143.
                if (value.Length > 1)
                    _allowSOLRARA = value.Substring(0, 1);
                else
                    _allowSOLRARA = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowTRACSYN - - (X(1))
        /// </summary>
        public string AllowTRACS
        {
            get { return _allowTRACS; }
            //length: 1
            set
            {
                // Field 140, character 619. One-character rules apply.
                if (value.Length > 1)
                    _allowTRACS = value.Substring(0, 1);
                else
                    _allowTRACS = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Cr_MNMPSExactMatchYN - - (X(1))
        /// </summary>
        public string MNMPSExactMatchYN
        {
            get { return _mNMPSExactMatchYN; }
            //length: 1
            set
            {
                // Field 141, character 620. Over-length input keeps its first character.
                if (value.Length > 1)
                    _mNMPSExactMatchYN = value.Substring(0, 1);
                else
                    _mNMPSExactMatchYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseDVSAYN - - (X(1))
        /// </summary>
        public string UseDVSAYN
        {
            get { return _useDVSAYN; }
            //length: 1
            set
            {
                // Field 142, character 621. A whitespace character becomes empty when
                // AutoTrimFields is on.
                if (value.Length > 1)
                    _useDVSAYN = value.Substring(0, 1);
                else
                    _useDVSAYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Cr_AccidentDiagramToolYN - - (X(1))
        /// </summary>
        public string AccidentDiagramToolYN
        {
            get { return _accidentDiagramToolYN; }
            //length: 1
            set
            {
                // Field 143, character 622; the 8-wide field 144 follows at 623.
                if (value.Length > 1)
                    _accidentDiagramToolYN = value.Substring(0, 1);
                else
                    _accidentDiagramToolYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NxtDVSA - - (X(8))
        /// </summary>
        public string NextDVSA
        {
            get { return _nextDVSA; }
            //length: 8
            set
            {
                // Field 144, characters 623 to 630. Example: "123456789" is stored as "12345678";
                // "1" is stored as "1" plus seven spaces with AutoTrimFields off.
                if (value.Length > 8)
                    _nextDVSA = value.Substring(0, 8);
                else
                    _nextDVSA = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ActivateTRACSAccidentYN - - (X(1))
        /// </summary>
        public string ActivateTRACSAccidentYN
        {
            get { return _activateTRACSAccidentYN; }
            //length: 1
            set
            {
                // Field 145, character 631. One-character rules apply.
                if (value.Length > 1)
                    _activateTRACSAccidentYN = value.Substring(0, 1);
                else
                    _activateTRACSAccidentYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ActivateTRACSCitationYN - - (X(1))
        /// </summary>
        public string ActivateTRACSCitationYN
        {
            get { return _activateTRACSCitationYN; }
            //length: 1
            set
            {
                // Field 146, character 632; the 8-wide field 147 follows at 633.
                if (value.Length > 1)
                    _activateTRACSCitationYN = value.Substring(0, 1);
                else
                    _activateTRACSCitationYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DepartmentPhrase - - (X(8))
        /// </summary>
        public string DepartmentPhrase
        {
            get { return _departmentPhrase; }
            //length: 8
            set
            {
                // Field 147, characters 633 to 640. Text up to 8 characters is kept as given; a
                // longer value is cut without trimming.
                if (value.Length > 8)
                    _departmentPhrase = value.Substring(0, 8);
                else
                    _departmentPhrase = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NYAgencyDMVCode - - (X(2))
        /// </summary>
        public string NYAgencyDMVCode
        {
            get { return _nYAgencyDMVCode; }
            //length: 2
            set
            {
                // Field 148, characters 641 to 642. Example: "ABC" is stored as "AB"; "A" is
                // stored as "A " with AutoTrimFields off.
                if (value.Length > 2)
                    _nYAgencyDMVCode = value.Substring(0, 2);
                else
                    _nYAgencyDMVCode = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ZENRETORActivatedYN - - (X(1))
        /// </summary>
        public string ZENRETORActivatedYN
        {
            get { return _zenreTorActivatedYN; }
            //length: 1
            set
            {
                // Field 149, character 643, first of the one-character fields 149 to 151.
                if (value.Length > 1)
                    _zenreTorActivatedYN = value.Substring(0, 1);
                else
                    _zenreTorActivatedYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_EmsYN - - (X(1))
        /// </summary>
        public string EmdYN
        {
            get { return _emdYN; }
            //length: 1
            set
            {
                // Field 150, character 644. One-character rules apply.
                if (value.Length > 1)
                    _emdYN = value.Substring(0, 1);
                else
                    _emdYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ProQaInterfaceYN - - (X(1))
        /// </summary>
        public string ProQaInterfaceYN
        {
            get { return _proQaInterfaceYN; }
            //length: 1
            set
            {
                // Field 151, character 645; the 3-wide field 152 follows at 646.
                if (value.Length > 1)
                    _proQaInterfaceYN = value.Substring(0, 1);
                else
                    _proQaInterfaceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_LEACode - - (X(3))
        /// </summary>
        public string LEACode
        {
            get { return _lEACode; }
            //length: 3
            set
            {
                // Field 152, characters 646 to 648. A 4-character value keeps its first three.
                if (value.Length > 3)
                    _lEACode = value.Substring(0, 3);
                else
                    _lEACode = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ExportAttendance - - (X(1))
        /// </summary>
        public string ExportAttendance
        {
            get { return _exportAttendance; }
            //length: 1
            set
            {
                // Field 153, character 649, first of the one-character fields 153 to 161.
                if (value.Length > 1)
                    _exportAttendance = value.Substring(0, 1);
                else
                    _exportAttendance = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AsktoBackfillSiteYN - - (X(1))
        /// </summary>
        public string AsktoBackfillSiteYN
        {
            get { return _asktoBackfillSiteYN; }
            //length: 1
            set
            {
                // Field 154, character 650. Any single character is stored.
                if (value.Length > 1)
                    _asktoBackfillSiteYN = value.Substring(0, 1);
                else
                    _asktoBackfillSiteYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RequireActualSpeedYN - - (X(1))
        /// </summary>
        public string RequireActualSpeed
        {
            get { return _requireActualSpeed; }
            //length: 1
            set
            {
                // Field 155, character 651. Longer input keeps its first character.
                if (value.Length > 1)
                    _requireActualSpeed = value.Substring(0, 1);
                else
                    _requireActualSpeed = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RissNetExportYN - - (X(1))
        /// </summary>
        public string RissNetExportYN
        {
            get { return _rissNetExportYN; }
            //length: 1
            set
            {
                // Field 156, character 652. Blank input is stored as one space or as empty,
                // depending on AutoTrimFields.
                if (value.Length > 1)
                    _rissNetExportYN = value.Substring(0, 1);
                else
                    _rissNetExportYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PrivateCautionsPoliceYN - - (X(1))
        /// </summary>
        public string PrivateCautionsPoliceYN
        {
            get { return _privateCautionsPoliceYN; }
            //length: 1
            set
            {
                // Field 157, character 653, first of four adjacent one-character fields (157 to
                // 160).
                if (value.Length > 1)
                    _privateCautionsPoliceYN = value.Substring(0, 1);
                else
                    _privateCautionsPoliceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PrivateCautionsFireYN - - (X(1))
        /// </summary>
        public string PrivateCautionsFireYN
        {
            get { return _privateCautionsFireYN; }
            //length: 1
            set
            {
                // Field 158, character 654. One-character rules apply.
                if (value.Length > 1)
                    _privateCautionsFireYN = value.Substring(0, 1);
                else
                    _privateCautionsFireYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PrivateCautionsEMSYN - - (X(1))
        /// </summary>
        public string PrivateCautionsEMSYN
        {
            get { return _privateCautionsEMSYN; }
            //length: 1
            set
            {
                // Field 159, character 655. Setting it through tSetFieldValue(159, ...) or
                // directly gives the same result.
                if (value.Length > 1)
                    _privateCautionsEMSYN = value.Substring(0, 1);
                else
                    _privateCautionsEMSYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_PrivateCautionsDispatchYN - - (X(1))
        /// </summary>
        public string PrivateCautionsDispatchYN
        {
            get { return _privateCautionsDispatchYN; }
            //length: 1
            set
            {
                // Field 160, character 656. Over-length input keeps only its first character.
                if (value.Length > 1)
                    _privateCautionsDispatchYN = value.Substring(0, 1);
                else
                    _privateCautionsDispatchYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AutoStartCall911YN - - (X(1))
        /// </summary>
        public string AutoStartCall911YN
        {
            get { return _autoStartCall911YN; }
            //length: 1
            set
            {
                // Field 161, character 657; the 2-wide field 162 follows at 658.
                if (value.Length > 1)
                    _autoStartCall911YN = value.Substring(0, 1);
                else
                    _autoStartCall911YN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MaxServiceAttempts - - (X(2))
        /// </summary>
        public string MaxServiceAttempts
        {
            get { return _maxServiceAttempts; }
            //length: 2
            set
            {
                // Field 162, characters 658 to 659. Kept as text: "100" is cut to "10"; it is not
                // capped numerically.
                if (value.Length > 2)
                    _maxServiceAttempts = value.Substring(0, 2);
                else
                    _maxServiceAttempts = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MaximumFileSize - - (X(3))
        /// </summary>
        public string MaximumFileSize
        {
            get { return _maximumFileSize; }
            //length: 3
            set
            {
                // Field 163, characters 660 to 662. Kept as text: "1024" is cut to "102"; no
                // numeric check is made.
                if (value.Length > 3)
                    _maximumFileSize = value.Substring(0, 3);
                else
                    _maximumFileSize = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FileSizeUnitType - - (X(1))
        /// </summary>
        public string FileSizeUnitType
        {
            get { return _fileSizeUnitType; }
            //length: 1
            set
            {
                // Field 164, character 663. Any single character is accepted.
                if (value.Length > 1)
                    _fileSizeUnitType = value.Substring(0, 1);
                else
                    _fileSizeUnitType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DispatchEmsYN - - (X(1))
        /// </summary>
        public string DispatchEmsYN
        {
            get { return _dispatchEmsYN; }
            //length: 1
            set
            {
                // Field 165, character 664. One-character rules apply.
                if (value.Length > 1)
                    _dispatchEmsYN = value.Substring(0, 1);
                else
                    _dispatchEmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ClosedCallHours - - (X(2))
        /// </summary>
        public string ClosedCallHours
        {
            get { return _closedCallHours; }
            //length: 2
            set
            {
                // Field 166, characters 665 to 666. Example: "5" is stored as "5 " with
                // AutoTrimFields off, not as "05".
                if (value.Length > 2)
                    _closedCallHours = value.Substring(0, 2);
                else
                    _closedCallHours = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Gets or sets Dp_defServiceArea - - (X(6))
        /// </summary>
        public string defServiceArea
        {
            get { return _defServiceArea; }
            //length: 6
            set
            {
                // Field 167, characters 667 to 672. The property name starts lower-case, so
                // tFieldByName needs it spelled exactly that way.
                if (value.Length > 6)
                    _defServiceArea = value.Substring(0, 6);
                else
                    _defServiceArea = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UsePhantomUnits - - (X(1))
        /// </summary>
        public string UsePhantomUnits
        {
            get { return _usePhantomUnits; }
            //length: 1
            set
            {
                // Field 168, character 673; the 8-wide field 169 follows at 674.
                if (value.Length > 1)
                    _usePhantomUnits = value.Substring(0, 1);
                else
                    _usePhantomUnits = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MultiAgencyConversionDate - - (X(8))
        /// </summary>
        public string MultiAgencyConversionDate
        {
            get { return _multiAgencyConversionDate; }
            //length: 8
            set
            {
                // Field 169, characters 674 to 681. Stored as 8 characters of text; the setter
                // neither parses nor validates it.
                if (value.Length > 8)
                    _multiAgencyConversionDate = value.Substring(0, 8);
                else
                    _multiAgencyConversionDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RequireAlcoholInvolvedYN - - (X(1))
        /// </summary>
        public string RequireAlcoholInvolvedYN
        {
            get { return _requireAlcoholInvolvedYN; }
            //length: 1
            set
            {
                // Field 170, character 682, between two 8-wide fields.
                if (value.Length > 1)
                    _requireAlcoholInvolvedYN = value.Substring(0, 1);
                else
                    _requireAlcoholInvolvedYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_RequireAlcoholInvolvedDate - - (X(8))
        /// </summary>
        public string RequireAlcoholInvolvedDate
        {
            get { return _requireAlcoholInvolvedDate; }
            //length: 8
            set
            {
                // Field 171, characters 683 to 690. Input over 8 characters is cut; shorter values
                // are padded to 8 or trimmed.
                if (value.Length > 8)
                    _requireAlcoholInvolvedDate = value.Substring(0, 8);
                else
                    _requireAlcoholInvolvedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CargoTheftIBRImplementationDate - - (X(6))
        /// </summary>
        public string CargoTheftIBRImplementationDate
        {
            get { return _cargoTheftIBRImplementationDate; }
            //length: 6
            set
            {
                // Field 172, characters 691 to 696. It is only 6 wide, while fields 169 and 171
                // are 8 wide, so an 8-character value assigned here loses its last two characters.
                if (value.Length > 6)
                    _cargoTheftIBRImplementationDate = value.Substring(0, 6);
                else
                    _cargoTheftIBRImplementationDate = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CollectRacialPassengerDataYN - - (X(1))
        /// </summary>
        public string CollectRacialPassengerDataYN
        {
            get { return _collectRacialPassengerDataYN; }
            //length: 1
            set
            {
                // Field 173, character 697, first of the one-character fields 173 to 178.
                if (value.Length > 1)
                    _collectRacialPassengerDataYN = value.Substring(0, 1);
                else
                    _collectRacialPassengerDataYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_EnableRacialProfileExportYN - - (X(1))
        /// </summary>
        public string EnableRacialProfileExportYN
        {
            get { return _enableRacialProfileExportYN; }
            //length: 1
            set
            {
                // Field 174, character 698. One-character rules apply.
                if (value.Length > 1)
                    _enableRacialProfileExportYN = value.Substring(0, 1);
                else
                    _enableRacialProfileExportYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_BraraVikInterfaceYN - - (X(1))
        /// </summary>
        public string BraraVikInterfaceYN
        {
            get { return _braraVikInterfaceYN; }
            //length: 1
            set
            {
                // Field 175, character 699. Longer input keeps its first character.
                if (value.Length > 1)
                    _braraVikInterfaceYN = value.Substring(0, 1);
                else
                    _braraVikInterfaceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ManuallySearchNmsFromCallsYN - - (X(1))
        /// </summary>
        public string ManuallySearchNmsFromCallsYN
        {
            get { return _manuallySearchNmsFromCallsYN; }
            //length: 1
            set
            {
                // Field 176, character 700. Any single character is stored.
                if (value.Length > 1)
                    _manuallySearchNmsFromCallsYN = value.Substring(0, 1);
                else
                    _manuallySearchNmsFromCallsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_DefaultAutoRunStateQueryYN - - (X(1))
        /// </summary>
        public string DefaultAutoRunStateQueryYN
        {
            get { return _defaultAutoRunStateQueryYN; }
            //length: 1
            set
            {
                // Field 177, character 701. Blank input is one space or empty, per AutoTrimFields.
                if (value.Length > 1)
                    _defaultAutoRunStateQueryYN = value.Substring(0, 1);
                else
                    _defaultAutoRunStateQueryYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Cr_CADExchangeInterfaceYN - - (X(1))
        /// </summary>
        public string CADExchangeInterfaceYN
        {
            get { return _cADExchangeInterfaceYN; }
            //length: 1
            set
            {
                // Field 178, character 702; the 25-wide field 179 follows at 703.
                if (value.Length > 1)
                    _cADExchangeInterfaceYN = value.Substring(0, 1);
                else
                    _cADExchangeInterfaceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Cr_CADExchangeIPAddress - - (X(25))
        /// </summary>
        public string CADExchangeIPAddress
        {
            get { return _cADExchangeIPAddress; }
            //length: 25
            set
            {
                // Field 179, characters 703 to 727. Kept as text up to 25 characters; longer input
                // is cut, and the setter does not parse or check the format.
                if (value.Length > 25)
                    _cADExchangeIPAddress = value.Substring(0, 25);
                else
                    _cADExchangeIPAddress = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Gets or sets Cr_CADExchangePort - - (X(10))
        /// </summary>
        public string CADExchangePort
        {
            get { return _cADExchangePort; }
            //length: 10
            set
            {
                // Field 180, characters 728 to 737. Kept as text: "8080" is stored as "8080" plus
                // six spaces with AutoTrimFields off, and nothing checks that it is numeric.
                if (value.Length > 10)
                    _cADExchangePort = value.Substring(0, 10);
                else
                    _cADExchangePort = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AutoGenNFIRSNum - - (X(1))
        /// </summary>
        public string AutoGenNFIRSNum
        {
            get { return _autoGenNFIRSNum; }
            //length: 1
            set
            {
                // Field 181, character 738, first of the one-character fields 181 to 194.
                if (value.Length > 1)
                    _autoGenNFIRSNum = value.Substring(0, 1);
                else
                    _autoGenNFIRSNum = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FireEditCallNoResp - - (X(1))
        /// </summary>
        public string FireEditCallNoResp
        {
            get { return _fireEditCallNoResp; }
            //length: 1
            set
            {
                // Field 182, character 739. One-character rules apply.
                if (value.Length > 1)
                    _fireEditCallNoResp = value.Substring(0, 1);
                else
                    _fireEditCallNoResp = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ReportIbrByJur - - (X(1))
        /// </summary>
        public string ReportIbrByJur
        {
            get { return _reportIbrByJur; }
            //length: 1
            set
            {
                // Field 183, character 740. Longer input keeps its first character.
                if (value.Length > 1)
                    _reportIbrByJur = value.Substring(0, 1);
                else
                    _reportIbrByJur = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_SubmitComplaintsWithoutApproval - - (X(1))
        /// </summary>
        public string SubmitComplaintsWithoutApproval
        {
            get { return _submitComplaintsWithoutApproval; }
            //length: 1
            set
            {
                // Field 184, character 741. Any single character is stored.
                if (value.Length > 1)
                    _submitComplaintsWithoutApproval = value.Substring(0, 1);
                else
                    _submitComplaintsWithoutApproval = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_VoidIncidents - - (X(1))
        /// </summary>
        public string VoidIncidents
        {
            get { return _voidIncidents; }
            //length: 1
            set
            {
                // Field 185, character 742. A whitespace character becomes empty with
                // AutoTrimFields on.
                if (value.Length > 1)
                    _voidIncidents = value.Substring(0, 1);
                else
                    _voidIncidents = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_EnforceOneVictimPerOffenseYN - - (X(1))
        /// </summary>
        public string EnforceOneVictimPerOffense
        {
            get { return _enforceOneVictimPerOffense; }
            //length: 1
            set
            {
                // Field 186, character 743. Written back to the record padded to one character.
                if (value.Length > 1)
                    _enforceOneVictimPerOffense = value.Substring(0, 1);
                else
                    _enforceOneVictimPerOffense = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseGoogleForDiagramYN - - (X(1))
        /// </summary>
        public string UseGoogleForDiagram
        {
            get { return _useGoogleForDiagram; }
            //length: 1
            set
            {
                // Field 187, character 744. One-character rules apply.
                if (value.Length > 1)
                    _useGoogleForDiagram = value.Substring(0, 1);
                else
                    _useGoogleForDiagram = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CitationsInCaseMgmtYN - - (X(1))
        /// </summary>
        public string CitationsInCaseMgmt
        {
            get { return _citationsInCaseMgmt; }
            //length: 1
            set
            {
                // Field 188, character 745. Over-length input is cut before trimming.
                if (value.Length > 1)
                    _citationsInCaseMgmt = value.Substring(0, 1);
                else
                    _citationsInCaseMgmt = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NoDeleteBackfilledWarrantsYN - - (X(1))
        /// </summary>
        public string NoDeleteBackfilledWarrants
        {
            get { return _noDeleteBackfilledWarrants; }
            //length: 1
            set
            {
                // Field 189, character 746. Any single character is accepted.
                if (value.Length > 1)
                    _noDeleteBackfilledWarrants = value.Substring(0, 1);
                else
                    _noDeleteBackfilledWarrants = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseFelonyFirstComplaintForm - - (X(1))
        /// </summary>
        public string UseFelonyFirstComplaintForm
        {
            get { return _useFelonyFirstComplaintForm; }
            //length: 1
            set
            {
                // Field 190, character 747. One-character rules apply.
                if (value.Length > 1)
                    _useFelonyFirstComplaintForm = value.Substring(0, 1);
                else
                    _useFelonyFirstComplaintForm = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_eCitRequireRaceYN - - (X(1))
        /// </summary>
        public string eCitRequireRaceYN
        {
            get { return _eCitRequireRaceYN; }
            //length: 1
            set
            {
                // Field 191, character 748. The property name starts lower-case, and tFieldByName
                // matches only that exact spelling.
                if (value.Length > 1)
                    _eCitRequireRaceYN = value.Substring(0, 1);
                else
                    _eCitRequireRaceYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_InitialStorageLocation - - (X(1))
        /// </summary>
        public string InitialStorageLocation
        {
            get { return _initialStorageLocation; }
            //length: 1
            set
            {
                // Field 192, character 749. Only one character is kept.
                if (value.Length > 1)
                    _initialStorageLocation = value.Substring(0, 1);
                else
                    _initialStorageLocation = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_ReqSSBeforeCaseSave - - (X(1))
        /// </summary>
        public string ReqSSBeforeCaseSave
        {
            get { return _reqSSBeforeCaseSave; }
            //length: 1
            set
            {
                // Field 193, character 750. Blank input is stored as one space with AutoTrimFields
                // off.
                if (value.Length > 1)
                    _reqSSBeforeCaseSave = value.Substring(0, 1);
                else
                    _reqSSBeforeCaseSave = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AllowAgenciesToViewAttend - - (X(1))
        /// </summary>
        public string AllowAgenciesToViewAttend
        {
            get { return _allowAgenciesToViewAttend; }
            //length: 1
            set
            {
                // Field 194, character 751; the 8-wide field 195 follows at 752.
                if (value.Length > 1)
                    _allowAgenciesToViewAttend = value.Substring(0, 1);
                else
                    _allowAgenciesToViewAttend = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_FelonyFirstStartDate - - (X(8))
        /// </summary>
        public string FelonyFirstStartDate
        {
            get { return _felonyFirstStartDate; }
            //length: 8
            set
            {
                // Field 195, characters 752 to 759. Stored as text; no format check is made.
                if (value.Length > 8)
                    _felonyFirstStartDate = value.Substring(0, 8);
                else
                    _felonyFirstStartDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseDoNotToneYN - - (X(1))
        /// </summary>
        public string UseDoNotTone
        {
            get { return _useDoNotTone; }
            //length: 1
            set
            {
                // Field 196, character 760, first of the one-character fields 196 to 198.
                if (value.Length > 1)
                    _useDoNotTone = value.Substring(0, 1);
                else
                    _useDoNotTone = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_EnrouteWithoutDispatchYN - - (X(1))
        /// </summary>
        public string EnrouteWithoutDispatch
        {
            get { return _enrouteWithoutDispatch; }
            //length: 1
            set
            {
                // Field 197, character 761. One-character rules apply.
                if (value.Length > 1)
                    _enrouteWithoutDispatch = value.Substring(0, 1);
                else
                    _enrouteWithoutDispatch = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_UseCallSecondsYN - - (X(1))
        /// </summary>
        public string UseCallSeconds
        {
            get { return _useCallSeconds; }
            //length: 1
            set
            {
                // Field 198, character 762; the 5-wide field 199 follows at 763.
                if (value.Length > 1)
                    _useCallSeconds = value.Substring(0, 1);
                else
                    _useCallSeconds = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Gets or sets Dp_CityCodeFIPS - - (X(5))
        /// </summary>
        public string CityCodeFIPS
        {
            get { return _cityCodeFIPS; }
            //length: 5
            set
            {
                // Field 199, characters 763 to 767. Example: "123456" is stored as "12345"; "12"
                // is stored as "12" plus three spaces with AutoTrimFields off.
                if (value.Length > 5)
                    _cityCodeFIPS = value.Substring(0, 5);
                else
                    _cityCodeFIPS = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Gets or sets Dp_MunicipalityCode - - (X(4))
        /// </summary>
        public string MunicipalityCode
        {
            get { return _municipalityCode; }
            //length: 4
            set
            {
                // Field 200, characters 768 to 771, 4 wide like field 31.
                if (value.Length > 4)
                    _municipalityCode = value.Substring(0, 4);
                else
                    _municipalityCode = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Gets or sets Dp_NJNIBRSDate - - (X(8))
        /// </summary>
        public string NJNIBRSDate
        {
            get { return _nJNIBRSDate; }
            //length: 8
            set
            {
                // Field 201, characters 772 to 779. Input over 8 characters is cut; shorter values
                // are padded or trimmed.
                if (value.Length > 8)
                    _nJNIBRSDate = value.Substring(0, 8);
                else
                    _nJNIBRSDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Gets or sets Dp_AutoSiteCautionYN - - (X(1))
        /// </summary>
        public string AutoSiteCautionYN
        {
            get { return _autoSiteCautionYN; }
            //length: 1
            set
            {
                // Field 202, character 780, the last field; it ends the fixed record at 781
                // characters.
                if (value.Length > 1)
                    _autoSiteCautionYN = value.Substring(0, 1);
                else
                    _autoSiteCautionYN = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion


        #region "Constructor / Destructor"
        /// <summary>
        /// Every field gets its value from its initializer, so a new instance starts with all 203
        /// values empty and AutoTrimFields false.
        /// </summary>
        public DepartString()
        {
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only records the flag; no resources are held, so the instance stays
            // usable afterwards.
            this.Dispose(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Releases unmanaged and optionally releases managed resources.
        /// </summary>
        /// <param name="disposing">Whether disposing is taking place.</param>
        private void Dispose(bool disposing)
        {
            // Only the first call changes anything; the disposing argument is not read.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// The fields with fixed length comprise the fixed portion of the record. Hs_FixedRecLen is the length of this fixed portion.
        /// Returns the name of a field given a field number (0 = 1st field)
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <returns>Field name</returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps a number to a name; each name is the exact public property name for that field,
            // including the lower-case ones at 114, 167 and 191. Any number outside 0 to 202,
            // negatives included, gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "DeptName";
                case 1:
                    return "Address1";
                case 2:
                    return "Address2";
                case 3:
                    return "City";
                case 4:
                    return "State";
                case 5:
                    return "Zip";
                case 6:
                    return "County";
                case 7:
                    return "Phone";
                case 8:
                    return "CasePrefix";
                case 9:
                    return "PrePrintedForm";
                case 10:
                    return "AllCanViewYN";
                case 11:
                    return "UseCaseManagementYN";
                case 12:
                    return "BailAdminFee";
                case 13:
                    return "NoNarrativeDatesYN";
                case 14:
                    return "NoGreyScaleYN";
                case 15:
                    return "JurDescInCallLocYN";
                case 16:
                    return "MapYN";
                case 17:
                    return "FileLabelByNum";
                case 18:
                    return "NextWarrant";
                case 19:
                    return "NextCall";
                case 20:
                    return "NextAccident";
                case 21:
                    return "NextIncident";
                case 22:
                    return "NextArrest";
                case 23:
                    return "NextRegistration";
                case 24:
                    return "NextFieldInterview";
                case 25:
                    return "NextRestraint";
                case 26:
                    return "NextProperty";
                case 27:
                    return "DefDistrict";
                case 28:
                    return "AllCallInfoInTearSheetsYN";
                case 29:
                    return "RegionalNMSYN";
                case 30:
                    return "Alarm09YN";
                case 31:
                    return "DefOffInitReason";
                case 32:
                    return "FMSMapCallsYN";
                case 33:
                    return "DefPost";
                case 34:
                    return "MNSearchES";
                case 35:
                    return "MobileActivated";
                case 36:
                    return "CollegeInstalledYN";
                case 37:
                    return "TearSheetsYN";
                case 38:
                    return "CallVehMasterNamesYN";
                case 39:
                    return "PPartyMasterNamesYN";
                case 40:
                    return "FireAttendYN";
                case 41:
                    return "CallsForServiceYNS";
                case 42:
                    return "AllowCaseNumGenYNM";
                case 43:
                    return "StatePoliceYN";
                case 44:
                    return "MultiJurYN";
                case 45:
                    return "DispatchFireYN";
                case 46:
                    return "SecurityYN";
                case 47:
                    return "GeoYN";
                case 48:
                    return "LocalAreaNetworkYN";
                case 49:
                    return "BackfillJurYN";
                case 50:
                    return "CentralPoliceDBYN";
                case 51:
                    return "UpdateSexCrimeYN";
                case 52:
                    return "LastIBRerror";
                case 53:
                    return "LastIBRgen";
                case 54:
                    return "IBRbegin";
                case 55:
                    return "Troop";
                case 56:
                    return "Barracks";
                case 57:
                    return "RegistryDesignator";
                case 58:
                    return "OBTNcode";
                case 59:
                    return "ORI";
                case 60:
                    return "SimulatorNum";
                case 61:
                    return "BreathalyzerType";
                case 62:
                    return "JuvenileAge";
                case 63:
                    return "Court";
                case 64:
                    return "Area";
                case 65:
                    return "Exchange";
                case 66:
                    return "Jur";
                case 67:
                    return "CourtOfficer";
                case 68:
                    return "ZALVERORegString";
                case 69:
                    return "DispType";
                case 70:
                    return "UseDivisionsYN";
                case 71:
                    return "UseSecondMailLogonYN";
                case 72:
                    return "TimeOffOnTheFlyYN";
                case 73:
                    return "EnroutePoliceConsoleDefaultYN";
                case 74:
                    return "EnrouteFireConsoleDefaultYN";
                case 75:
                    return "SuggestUnassignedFireUnitYN";
                case 76:
                    return "LookupListLimit";
                case 77:
                    return "SuppressComplainingOfficer";
                case 78:
                    return "Notused2";
                case 79:
                    return "CentralFireDBYN";
                case 80:
                    return "UseMailYN";
                case 81:
                    return "AllowResetYN";
                case 82:
                    return "FireAssYN";
                case 83:
                    return "SuppressDOB";
                case 84:
                    return "SuppressSSN";
                case 85:
                    return "SuppressPhone";
                case 86:
                    return "SuppressPolice";
                case 87:
                    return "UseMoveUpActionPlan";
                case 88:
                    return "ImagingOption";
                case 89:
                    return "VehicleOptionYN";
                case 90:
                    return "SequentialViewerYN";
                case 91:
                    return "CoveringJur";
                case 92:
                    return "E911YN";
                case 93:
                    return "AllowAllThatApplyYN";
                case 94:
                    return "SuicideFormYN";
                case 95:
                    return "AutoHazardYN";
                case 96:
                    return "DefZone";
                case 97:
                    return "UseSubdivisionsYN";
                case 98:
                    return "SuppressSpeedBackfillYN";
                case 99:
                    return "DispatchAnyDutyYN";
                case 100:
                    return "DispatchAlreadyOnYN";
                case 101:
                    return "AllowFieldInterview";
                case 102:
                    return "CentralDispDBYN";
                case 103:
                    return "GeoForceIntersectionYN";
                case 104:
                    return "NotUsed";
                case 105:
                    return "UseBarcode";
                case 106:
                    return "StateIntActivated";
                case 107:
                    return "ConsoleUpdateMethod";
                case 108:
                    return "DefPrintLogType";
                case 109:
                    return "DefSingleLogType";
                case 110:
                    return "BarcodeEnabled";
                case 111:
                    return "LatLonNewCalls";
                case 112:
                    return "DispatchingAgency";
                case 113:
                    return "MunicipalCitations";
                case 114:
                    return "casePrintDates";
                case 115:
                    return "AdvancedPublicSafetyInt";
                case 116:
                    return "TrafficCourt";
                case 117:
                    return "TrafficCourtOfficer";
                case 118:
                    return "TrafficWeekDay";
                case 119:
                    return "CourtStatus";
                case 120:
                    return "TrafficCourtStatus";
                case 121:
                    return "LastCitgen";
                case 122:
                    return "MoveUpCoversUsualYN";
                case 123:
                    return "CentralEmsDbYN";
                case 124:
                    return "XAgencyYN";
                case 125:
                    return "RacialProfileYN";
                case 126:
                    return "RMSIntYN";
                case 127:
                    return "MPSIntYN";
                case 128:
                    return "UseECitationYN";
                case 129:
                    return "ECitationORI";
                case 130:
                    return "RelayInterface";
                case 131:
                    return "UseTxtToSpkYN";
                case 132:
                    return "UseSpkToTxtYN";
                case 133:
                    return "AllowMinimumVoidYN";
                case 134:
                    return "DefaultCourtOfficer";
                case 135:
                    return "UseSignatures";
                case 136:
                    return "AllowCitationNum";
                case 137:
                    return "RedactionDefault";
                case 138:
                    return "RedactionHyperlink";
                case 139:
                    return "AllowSOLRARA";
                case 140:
                    return "AllowTRACS";
                case 141:
                    return "MNMPSExactMatchYN";
                case 142:
                    return "UseDVSAYN";
                case 143:
                    return "AccidentDiagramToolYN";
                case 144:
                    return "NextDVSA";
                case 145:
                    return "ActivateTRACSAccidentYN";
                case 146:
                    return "ActivateTRACSCitationYN";
                case 147:
                    return "DepartmentPhrase";
                case 148:
                    return "NYAgencyDMVCode";
                case 149:
                    return "ZENRETORActivatedYN";
                case 150:
                    return "EmdYN";
                case 151:
                    return "ProQaInterfaceYN";
                case 152:
                    return "LEACode";
                case 153:
                    return "ExportAttendance";
                case 154:
                    return "AsktoBackfillSiteYN";
                case 155:
                    return "RequireActualSpeed";
                case 156:
                    return "RissNetExportYN";
                case 157:
                    return "PrivateCautionsPoliceYN";
                case 158:
                    return "PrivateCautionsFireYN";
                case 159:
                    return "PrivateCautionsEMSYN";
                case 160:
                    return "PrivateCautionsDispatchYN";
                case 161:
                    return "AutoStartCall911YN";
                case 162:
                    return "MaxServiceAttempts";
                case 163:
                    return "MaximumFileSize";
                case 164:
                    return "FileSizeUnitType";
                case 165:
                    return "DispatchEmsYN";
                case 166:
                    return "ClosedCallHours";
                case 167:
                    return "defServiceArea";
                case 168:
                    return "UsePhantomUnits";
                case 169:
                    return "MultiAgencyConversionDate";
                case 170:
                    return "RequireAlcoholInvolvedYN";
                case 171:
                    return "RequireAlcoholInvolvedDate";
                case 172:
                    return "CargoTheftIBRImplementationDate";
                case 173:
                    return "CollectRacialPassengerDataYN";
                case 174:
                    return "EnableRacialProfileExportYN";
                case 175:
                    return "BraraVikInterfaceYN";
                case 176:
                    return "ManuallySearchNmsFromCallsYN";
                case 177:
                    return "DefaultAutoRunStateQueryYN";
                case 178:
                    return "CADExchangeInterfaceYN";
                case 179:
                    return "CADExchangeIPAddress";
                case 180:
                    return "CADExchangePort";
                case 181:
                    return "AutoGenNFIRSNum";
                case 182:
                    return "FireEditCallNoResp";
                case 183:
                    return "ReportIbrByJur";
                case 184:
                    return "SubmitComplaintsWithoutApproval";
                case 185:
                    return "VoidIncidents";
                case 186:
                    return "EnforceOneVictimPerOffense";
                case 187:
                    return "UseGoogleForDiagram";
                case 188:
                    return "CitationsInCaseMgmt";
                case 189:
                    return "NoDeleteBackfilledWarrants";
                case 190:
                    return "UseFelonyFirstComplaintForm";
                case 191:
                    return "eCitRequireRaceYN";
                case 192:
                    return "InitialStorageLocation";
                case 193:
                    return "ReqSSBeforeCaseSave";
                case 194:
                    return "AllowAgenciesToViewAttend";
                case 195:
                    return "FelonyFirstStartDate";
                case 196:
                    return "UseDoNotTone";
                case 197:
                    return "EnrouteWithoutDispatch";
                case 198:
                    return "UseCallSeconds";
                case 199:
                    return "CityCodeFIPS";
                case 200:
                    return "MunicipalityCode";
                case 201:
                    return "NJNIBRSDate";
                case 202:
                    return "AutoSiteCautionYN";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the fieldnumber of a field given the name of the field (0 = 1st field)
        /// </summary>
        /// <param name="fieldName">Name of the field</param>
        /// <returns>Field number or less than zero if the field name is not valid</returns>
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. A C# string switch compares ordinally and case-sensitively,
            // so a name must match exactly. A null name matches no case and also returns -1.
            switch (fieldName)
            {
                case "DeptName":
                    return 0;
                case "Address1":
                    return 1;
                case "Address2":
                    return 2;
                case "City":
                    return 3;
                case "State":
                    return 4;
                case "Zip":
                    return 5;
                case "County":
                    return 6;
                case "Phone":
                    return 7;
                case "CasePrefix":
                    return 8;
                case "PrePrintedForm":
                    return 9;
                case "AllCanViewYN":
                    return 10;
                case "UseCaseManagementYN":
                    return 11;
                case "BailAdminFee":
                    return 12;
                case "NoNarrativeDatesYN":
                    return 13;
                case "NoGreyScaleYN":
                    return 14;
                case "JurDescInCallLocYN":
                    return 15;
                case "MapYN":
                    return 16;
                case "FileLabelByNum":
                    return 17;
                case "NextWarrant":
                    return 18;
                case "NextCall":
                    return 19;
                case "NextAccident":
                    return 20;
                case "NextIncident":
                    return 21;
                case "NextArrest":
                    return 22;
                case "NextRegistration":
                    return 23;
                case "NextFieldInterview":
                    return 24;
                case "NextRestraint":
                    return 25;
                case "NextProperty":
                    return 26;
                case "DefDistrict":
                    return 27;
                case "AllCallInfoInTearSheetsYN":
                    return 28;
                case "RegionalNMSYN":
                    return 29;
                case "Alarm09YN":
                    return 30;
                case "DefOffInitReason":
                    return 31;
                case "FMSMapCallsYN":
                    return 32;
                case "DefPost":
                    return 33;
                case "MNSearchES":
                    return 34;
                case "MobileActivated":
                    return 35;
                case "CollegeInstalledYN":
                    return 36;
                case "TearSheetsYN":
                    return 37;
                case "CallVehMasterNamesYN":
                    return 38;
                case "PPartyMasterNamesYN":
                    return 39;
                case "FireAttendYN":
                    return 40;
                case "CallsForServiceYNS":
                    return 41;
                case "AllowCaseNumGenYNM":
                    return 42;
                case "StatePoliceYN":
                    return 43;
                case "MultiJurYN":
                    return 44;
                case "DispatchFireYN":
                    return 45;
                case "SecurityYN":
                    return 46;
                case "GeoYN":
                    return 47;
                case "LocalAreaNetworkYN":
                    return 48;
                case "BackfillJurYN":
                    return 49;
                case "CentralPoliceDBYN":
                    return 50;
                case "UpdateSexCrimeYN":
                    return 51;
                case "LastIBRerror":
                    return 52;
                case "LastIBRgen":
                    return 53;
                case "IBRbegin":
                    return 54;
                case "Troop":
                    return 55;
                case "Barracks":
                    return 56;
                case "RegistryDesignator":
                    return 57;
                case "OBTNcode":
                    return 58;
                case "ORI":
                    return 59;
                case "SimulatorNum":
                    return 60;
                case "BreathalyzerType":
                    return 61;
                case "JuvenileAge":
                    return 62;
                case "Court":
                    return 63;
                case "Area":
                    return 64;
                case "Exchange":
                    return 65;
                case "Jur":
                    return 66;
                case "CourtOfficer":
                    return 67;
                case "ZALVERORegString":
                    return 68;
                case "DispType":
                    return 69;
                case "UseDivisionsYN":
                    return 70;
                case "UseSecondMailLogonYN":
                    return 71;
                case "TimeOffOnTheFlyYN":
                    return 72;
                case "EnroutePoliceConsoleDefaultYN":
                    return 73;
                case "EnrouteFireConsoleDefaultYN":
                    return 74;
                case "SuggestUnassignedFireUnitYN":
                    return 75;
                case "LookupListLimit":
                    return 76;
                case "SuppressComplainingOfficer":
                    return 77;
                case "Notused2":
                    return 78;
                case "CentralFireDBYN":
                    return 79;
                case "UseMailYN":
                    return 80;
                case "AllowResetYN":
                    return 81;
                case "FireAssYN":
                    return 82;
                case "SuppressDOB":
                    return 83;
                case "SuppressSSN":
                    return 84;
                case "SuppressPhone":
                    return 85;
                case "SuppressPolice":
                    return 86;
                case "UseMoveUpActionPlan":
                    return 87;
                case "ImagingOption":
                    return 88;
                case "VehicleOptionYN":
                    return 89;
                case "SequentialViewerYN":
                    return 90;
                case "CoveringJur":
                    return 91;
                case "E911YN":
                    return 92;
                case "AllowAllThatApplyYN":
                    return 93;
                case "SuicideFormYN":
                    return 94;
                case "AutoHazardYN":
                    return 95;
                case "DefZone":
                    return 96;
                case "UseSubdivisionsYN":
                    return 97;
                case "SuppressSpeedBackfillYN":
                    return 98;
                case "DispatchAnyDutyYN":
                    return 99;
                case "DispatchAlreadyOnYN":
                    return 100;
                case "AllowFieldInterview":
                    return 101;
                case "CentralDispDBYN":
                    return 102;
                case "GeoForceIntersectionYN":
                    return 103;
                case "NotUsed":
                    return 104;
                case "UseBarcode":
                    return 105;
                case "StateIntActivated":
                    return 106;
                case "ConsoleUpdateMethod":
                    return 107;
                case "DefPrintLogType":
                    return 108;
                case "DefSingleLogType":
                    return 109;
                case "BarcodeEnabled":
                    return 110;
                case "LatLonNewCalls":
                    return 111;
                case "DispatchingAgency":
                    return 112;
                case "MunicipalCitations":
                    return 113;
                // Matched case-sensitively: "CasePrintDates" falls through to the default and
                // returns -1.
                case "casePrintDates":
                    return 114;
                case "AdvancedPublicSafetyInt":
                    return 115;
                case "TrafficCourt":
                    return 116;
                case "TrafficCourtOfficer":
                    return 117;
                case "TrafficWeekDay":
                    return 118;
                case "CourtStatus":
                    return 119;
                case "TrafficCourtStatus":
                    return 120;
                case "LastCitgen":
                    return 121;
                case "MoveUpCoversUsualYN":
                    return 122;
                case "CentralEmsDbYN":
                    return 123;
                case "XAgencyYN":
                    return 124;
                case "RacialProfileYN":
                    return 125;
                case "RMSIntYN":
                    return 126;
                case "MPSIntYN":
                    return 127;
                case "UseECitationYN":
                    return 128;
                case "ECitationORI":
                    return 129;
                case "RelayInterface":
                    return 130;
                case "UseTxtToSpkYN":
                    return 131;
                case "UseSpkToTxtYN":
                    return 132;
                case "AllowMinimumVoidYN":
                    return 133;
                case "DefaultCourtOfficer":
                    return 134;
                case "UseSignatures":
                    return 135;
                case "AllowCitationNum":
                    return 136;
                case "RedactionDefault":
                    return 137;
                case "RedactionHyperlink":
                    return 138;
                case "AllowSOLRARA":
                    return 139;
                case "AllowTRACS":
                    return 140;
                case "MNMPSExactMatchYN":
                    return 141;
                case "UseDVSAYN":
                    return 142;
                case "AccidentDiagramToolYN":
                    return 143;
                case "NextDVSA":
                    return 144;
                case "ActivateTRACSAccidentYN":
                    return 145;
                case "ActivateTRACSCitationYN":
                    return 146;
                case "DepartmentPhrase":
                    return 147;
                case "NYAgencyDMVCode":
                    return 148;
                case "ZENRETORActivatedYN":
                    return 149;
                case "EmdYN":
                    return 150;
                case "ProQaInterfaceYN":
                    return 151;
                case "LEACode":
                    return 152;
                case "ExportAttendance":
                    return 153;
                case "AsktoBackfillSiteYN":
                    return 154;
                case "RequireActualSpeed":
                    return 155;
                case "RissNetExportYN":
                    return 156;
                case "PrivateCautionsPoliceYN":
                    return 157;
                case "PrivateCautionsFireYN":
                    return 158;
                case "PrivateCautionsEMSYN":
                    return 159;
                case "PrivateCautionsDispatchYN":
                    return 160;
                case "AutoStartCall911YN":
                    return 161;
                case "MaxServiceAttempts":
                    return 162;
                case "MaximumFileSize":
                    return 163;
                case "FileSizeUnitType":
                    return 164;
                case "DispatchEmsYN":
                    return 165;
                case "ClosedCallHours":
                    return 166;
                case "defServiceArea":
                    return 167;
                case "UsePhantomUnits":
                    return 168;
                case "MultiAgencyConversionDate":
                    return 169;
                case "RequireAlcoholInvolvedYN":
                    return 170;
                case "RequireAlcoholInvolvedDate":
                    return 171;
                case "CargoTheftIBRImplementationDate":
                    return 172;
                case "CollectRacialPassengerDataYN":
                    return 173;
                case "EnableRacialProfileExportYN":
                    return 174;
                case "BraraVikInterfaceYN":
                    return 175;
                case "ManuallySearchNmsFromCallsYN":
                    return 176;
                case "DefaultAutoRunStateQueryYN":
                    return 177;
                case "CADExchangeInterfaceYN":
                    return 178;
                case "CADExchangeIPAddress":
                    return 179;
                case "CADExchangePort":
                    return 180;
                case "AutoGenNFIRSNum":
                    return 181;
                case "FireEditCallNoResp":
                    return 182;
                case "ReportIbrByJur":
                    return 183;
                case "SubmitComplaintsWithoutApproval":
                    return 184;
                case "VoidIncidents":
                    return 185;
                case "EnforceOneVictimPerOffense":
                    return 186;
                case "UseGoogleForDiagram":
                    return 187;
                case "CitationsInCaseMgmt":
                    return 188;
                case "NoDeleteBackfilledWarrants":
                    return 189;
                case "UseFelonyFirstComplaintForm":
                    return 190;
                case "eCitRequireRaceYN":
                    return 191;
                case "InitialStorageLocation":
                    return 192;
                case "ReqSSBeforeCaseSave":
                    return 193;
                case "AllowAgenciesToViewAttend":
                    return 194;
                case "FelonyFirstStartDate":
                    return 195;
                case "UseDoNotTone":
                    return 196;
                case "EnrouteWithoutDispatch":
                    return 197;
                case "UseCallSeconds":
                    return 198;
                case "CityCodeFIPS":
                    return 199;
                case "MunicipalityCode":
                    return 200;
                case "NJNIBRSDate":
                    return 201;
                case "AutoSiteCautionYN":
                    return 202;
                default:
                    return -1; // Not a valid field
            }
        }

        /// <summary>
        /// Returns the starting position of a field given the field number (0 = 1st field)
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <returns>An integer value representing the position of the first character of a field within the record</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets of each field in the 781-character record; each equals the
            // previous offset plus the previous width from tFieldLength. tRecBuffer never calls
            // this table, so it only reports the layout to other callers and has to be kept in
            // step by hand. Out-of-range numbers return 0, the same answer as field 0, so check
            // the number against tFieldCount first.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 60;
                // 85 = 60 + 25; fields 1 to 3 are 25 wide each, so field 3 starts at 110.
                case 2:
                    return 85;
                case 3:
                    return 110;
                case 4:
                    return 135;
                // 137 = 135 + 2, the end of the 2-wide field 4.
                case 5:
                    return 137;
                case 6:
                    return 147;
                case 7:
                    return 172;
                // 186 = 172 + 14, the end of the 14-wide field 7.
                case 8:
                    return 186;
                case 9:
                    return 189;
                case 10:
                    return 190;
                case 11:
                    return 191;
                case 12:
                    return 192;
                // 194 = 192 + 2, because field 12 is 2 wide.
                case 13:
                    return 194;
                case 14:
                    return 195;
                case 15:
                    return 196;
                case 16:
                    return 197;
                case 17:
                    return 198;
                case 18:
                    return 199;
                case 19:
                    return 207;
                case 20:
                    return 215;
                case 21:
                    return 223;
                case 22:
                    return 231;
                case 23:
                    return 239;
                case 24:
                    return 247;
                case 25:
                    return 255;
                case 26:
                    return 263;
                // 271 = 199 + 9 × 8, after the nine 8-wide fields 18 to 26.
                case 27:
                    return 271;
                case 28:
                    return 277;
                case 29:
                    return 278;
                case 30:
                    return 279;
                case 31:
                    return 280;
                // 284 = 280 + 4, after the 4-wide field 31.
                case 32:
                    return 284;
                case 33:
                    return 285;
                case 34:
                    return 291;
                case 35:
                    return 292;
                case 36:
                    return 293;
                case 37:
                    return 294;
                case 38:
                    return 295;
                case 39:
                    return 296;
                case 40:
                    return 297;
                case 41:
                    return 298;
                case 42:
                    return 299;
                case 43:
                    return 300;
                case 44:
                    return 301;
                case 45:
                    return 302;
                case 46:
                    return 303;
                case 47:
                    return 304;
                case 48:
                    return 305;
                case 49:
                    return 306;
                case 50:
                    return 307;
                case 51:
                    return 308;
                // 309 = 291 + 18, after the eighteen one-character fields 34 to 51.
                case 52:
                    return 309;
                case 53:
                    return 317;
                case 54:
                    return 325;
                case 55:
                    return 333;
                case 56:
                    return 336;
                case 57:
                    return 339;
                case 58:
                    return 349;
                case 59:
                    return 352;
                // 361 = 352 + 9, after the 9-wide field 59.
                case 60:
                    return 361;
                // 374 = 361 + 13, after the 13-wide field 60.
                case 61:
                    return 374;
                case 62:
                    return 375;
                case 63:
                    return 377;
                case 64:
                    return 387;
                case 65:
                    return 390;
                case 66:
                    return 393;
                case 67:
                    return 396;
                case 68:
                    // 403 = 396 + CourtOfficer's 7. ZALVERORegString then runs 61 characters, to
                    // 463.
                    return 403;
                case 69:
                    return 464;
                case 70:
                    return 465;
                case 71:
                    return 466;
                case 72:
                    return 467;
                case 73:
                    return 468;
                case 74:
                    return 469;
                case 75:
                    return 470;
                case 76:
                    return 471;
                case 77:
                    return 474;
                // 475 = 474 + 1; field 78 is 6 wide, so field 79 starts at 481.
                case 78:
                    return 475;
                case 79:
                    return 481;
                case 80:
                    return 482;
                case 81:
                    return 483;
                case 82:
                    return 484;
                case 83:
                    return 485;
                case 84:
                    return 486;
                case 85:
                    return 487;
                case 86:
                    return 488;
                case 87:
                    return 489;
                case 88:
                    return 490;
                case 89:
                    return 491;
                case 90:
                    return 492;
                case 91:
                    return 493;
                case 92:
                    return 496;
                case 93:
                    return 497;
                case 94:
                    return 498;
                case 95:
                    return 499;
                case 96:
                    return 500;
                case 97:
                    return 506;
                case 98:
                    return 507;
                case 99:
                    return 508;
                case 100:
                    return 509;
                case 101:
                    return 510;
                case 102:
                    return 511;
                case 103:
                    return 512;
                // 513 = 512 + 1; field 104 is 8 wide, so field 105 starts at 521.
                case 104:
                    return 513;
                case 105:
                    return 521;
                case 106:
                    return 522;
                case 107:
                    return 523;
                case 108:
                    return 524;
                case 109:
                    return 527;
                case 110:
                    return 530;
                case 111:
                    return 531;
                // 532 = 531 + 1; field 112 is 10 wide, so field 113 starts at 542.
                case 112:
                    return 532;
                case 113:
                    return 542;
                case 114:
                    return 543;
                case 115:
                    return 544;
                case 116:
                    return 545;
                case 117:
                    return 555;
                case 118:
                    return 562;
                case 119:
                    return 563;
                case 120:
                    return 573;
                // 583 = 573 + 10, after the 10-wide field 120.
                case 121:
                    return 583;
                case 122:
                    return 591;
                case 123:
                    return 592;
                case 124:
                    return 593;
                case 125:
                    return 594;
                case 126:
                    return 595;
                case 127:
                    return 596;
                case 128:
                    return 597;
                case 129:
                    return 598;
                case 130:
                    return 601;
                case 131:
                    return 602;
                case 132:
                    return 603;
                case 133:
                    return 604;
                case 134:
                    return 605;
                case 135:
                    return 606;
                case 136:
                    return 607;
                // 608 = 607 + 1; fields 137 and 138 are 5 wide, so field 139 starts at 618.
                case 137:
                    return 608;
                case 138:
                    return 613;
                case 139:
                    return 618;
                case 140:
                    return 619;
                case 141:
                    return 620;
                case 142:
                    return 621;
                case 143:
                    return 622;
                case 144:
                    return 623;
                case 145:
                    return 631;
                case 146:
                    return 632;
                case 147:
                    return 633;
                case 148:
                    return 641;
                case 149:
                    return 643;
                case 150:
                    return 644;
                case 151:
                    return 645;
                case 152:
                    return 646;
                case 153:
                    return 649;
                case 154:
                    return 650;
                case 155:
                    return 651;
                case 156:
                    return 652;
                case 157:
                    return 653;
                case 158:
                    return 654;
                case 159:
                    return 655;
                case 160:
                    return 656;
                case 161:
                    return 657;
                case 162:
                    return 658;
                // 660 = 658 + 2, after the 2-wide field 162.
                case 163:
                    return 660;
                case 164:
                    return 663;
                case 165:
                    return 664;
                case 166:
                    return 665;
                case 167:
                    return 667;
                case 168:
                    return 673;
                case 169:
                    return 674;
                case 170:
                    return 682;
                case 171:
                    return 683;
                case 172:
                    return 691;
                case 173:
                    return 697;
                case 174:
                    return 698;
                case 175:
                    return 699;
                case 176:
                    return 700;
                case 177:
                    return 701;
                case 178:
                    return 702;
                // 703 = 702 + 1; field 179 is 25 wide, so field 180 starts at 728 and field 181 at
                // 738.
                case 179:
                    return 703;
                case 180:
                    return 728;
                case 181:
                    return 738;
                case 182:
                    return 739;
                case 183:
                    return 740;
                case 184:
                    return 741;
                case 185:
                    return 742;
                case 186:
                    return 743;
                case 187:
                    return 744;
                case 188:
                    return 745;
                case 189:
                    return 746;
                case 190:
                    return 747;
                case 191:
                    return 748;
                case 192:
                    return 749;
                case 193:
                    return 750;
                case 194:
                    return 751;
                // 752 = 751 + 1; field 195 is 8 wide, so field 196 starts at 760.
                case 195:
                    return 752;
                case 196:
                    return 760;
                case 197:
                    return 761;
                case 198:
                    return 762;
                case 199:
                    return 763;
                case 200:
                    return 768;
                // 772 = 768 + 4, after the 4-wide field 200.
                case 201:
                    return 772;
                // 780 + 1 = 781, the value of _fixedRecordLength.
                case 202:
                    return 780;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the length of a field given the field number (0 = 1st field)
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <returns>An integer value representing the maximum number of characters in the field</returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths must match both the setters' cut-off lengths and the gaps between
            // tFieldStartPosition offsets. The tRecBuffer getter pads and the setter slices by
            // these numbers, so a width changed here alone would shift every later field. The 203
            // widths sum to 781. Out-of-range numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 60;
                case 1:
                    return 25;
                case 2:
                    return 25;
                case 3:
                    return 25;
                case 4:
                    return 2;
                case 5:
                    return 10;
                case 6:
                    return 25;
                case 7:
                    return 14;
                case 8:
                    return 3;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 2;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 8;
                case 19:
                    return 8;
                case 20:
                    return 8;
                case 21:
                    return 8;
                case 22:
                    return 8;
                case 23:
                    return 8;
                case 24:
                    return 8;
                case 25:
                    return 8;
                case 26:
                    return 8;
                case 27:
                    return 6;
                case 28:
                    return 1;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 4;
                case 32:
                    return 1;
                case 33:
                    return 6;
                case 34:
                    return 1;
                case 35:
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 1;
                case 43:
                    return 1;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 1;
                case 47:
                    return 1;
                case 48:
                    return 1;
                case 49:
                    return 1;
                case 50:
                    return 1;
                case 51:
                    return 1;
                case 52:
                    return 8;
                case 53:
                    return 8;
                case 54:
                    return 8;
                case 55:
                    return 3;
                case 56:
                    return 3;
                case 57:
                    return 10;
                case 58:
                    return 3;
                case 59:
                    return 9;
                case 60:
                    return 13;
                case 61:
                    return 1;
                case 62:
                    return 2;
                case 63:
                    return 10;
                case 64:
                    return 3;
                case 65:
                    return 3;
                case 66:
                    return 3;
                case 67:
                    return 7;
                // The widest field: this 61, the setter's 61 and the step from offset 403 to 464
                // must stay equal.
                case 68:
                    return 61;
                case 69:
                    return 1;
                case 70:
                    return 1;
                case 71:
                    return 1;
                case 72:
                    return 1;
                case 73:
                    return 1;
                case 74:
                    return 1;
                case 75:
                    return 1;
                case 76:
                    return 3;
                case 77:
                    return 1;
                case 78:
                    return 6;
                case 79:
                    return 1;
                case 80:
                    return 1;
                case 81:
                    return 1;
                case 82:
                    return 1;
                case 83:
                    return 1;
                case 84:
                    return 1;
                case 85:
                    return 1;
                case 86:
                    return 1;
                case 87:
                    return 1;
                case 88:
                    return 1;
                case 89:
                    return 1;
                case 90:
                    return 1;
                case 91:
                    return 3;
                case 92:
                    return 1;
                case 93:
                    return 1;
                case 94:
                    return 1;
                case 95:
                    return 1;
                case 96:
                    return 6;
                case 97:
                    return 1;
                case 98:
                    return 1;
                case 99:
                    return 1;
                case 100:
                    return 1;
                case 101:
                    return 1;
                case 102:
                    return 1;
                case 103:
                    return 1;
                case 104:
                    return 8;
                case 105:
                    return 1;
                case 106:
                    return 1;
                case 107:
                    return 1;
                case 108:
                    return 3;
                case 109:
                    return 3;
                case 110:
                    return 1;
                case 111:
                    return 1;
                case 112:
                    return 10;
                case 113:
                    return 1;
                case 114:
                    return 1;
                case 115:
                    return 1;
                case 116:
                    return 10;
                case 117:
                    return 7;
                case 118:
                    return 1;
                case 119:
                    return 10;
                case 120:
                    return 10;
                case 121:
                    return 8;
                case 122:
                    return 1;
                case 123:
                    return 1;
                case 124:
                    return 1;
                case 125:
                    return 1;
                case 126:
                    return 1;
                case 127:
                    return 1;
                case 128:
                    return 1;
                case 129:
                    return 3;
                case 130:
                    return 1;
                case 131:
                    return 1;
                case 132:
                    return 1;
                case 133:
                    return 1;
                case 134:
                    return 1;
                case 135:
                    return 1;
                case 136:
                    return 1;
                case 137:
                    return 5;
                case 138:
                    return 5;
                case 139:
                    return 1;
                case 140:
                    return 1;
                case 141:
                    return 1;
                case 142:
                    return 1;
                case 143:
                    return 1;
                case 144:
                    return 8;
                case 145:
                    return 1;
                case 146:
                    return 1;
                case 147:
                    return 8;
                case 148:
                    return 2;
                case 149:
                    return 1;
                case 150:
                    return 1;
                case 151:
                    return 1;
                case 152:
                    return 3;
                case 153:
                    return 1;
                case 154:
                    return 1;
                case 155:
                    return 1;
                case 156:
                    return 1;
                case 157:
                    return 1;
                case 158:
                    return 1;
                case 159:
                    return 1;
                case 160:
                    return 1;
                case 161:
                    return 1;
                case 162:
                    return 2;
                case 163:
                    return 3;
                case 164:
                    return 1;
                case 165:
                    return 1;
                case 166:
                    return 2;
                case 167:
                    return 6;
                case 168:
                    return 1;
                case 169:
                    return 8;
                case 170:
                    return 1;
                case 171:
                    return 8;
                case 172:
                    return 6;
                case 173:
                    return 1;
                case 174:
                    return 1;
                case 175:
                    return 1;
                case 176:
                    return 1;
                case 177:
                    return 1;
                case 178:
                    return 1;
                case 179:
                    return 25;
                case 180:
                    return 10;
                case 181:
                    return 1;
                case 182:
                    return 1;
                case 183:
                    return 1;
                case 184:
                    return 1;
                case 185:
                    return 1;
                case 186:
                    return 1;
                case 187:
                    return 1;
                case 188:
                    return 1;
                case 189:
                    return 1;
                case 190:
                    return 1;
                case 191:
                    return 1;
                case 192:
                    return 1;
                case 193:
                    return 1;
                case 194:
                    return 1;
                case 195:
                    return 8;
                case 196:
                    return 1;
                case 197:
                    return 1;
                case 198:
                    return 1;
                case 199:
                    return 5;
                case 200:
                    return 4;
                case 201:
                    return 8;
                case 202:
                    return 1;
                // The tRecBuffer and tClearRec loops stay within 0 to 202, so they never reach
                // this default.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the contents of a field to a string.
        /// All fields can be retrieved with tGetFieldValue, with the exception of binary fields (maxLength=-1).
        ///   See the help topic for the specific object type for more information about binary fields.
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <returns>String value of the contents of the field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Dispatches to the public property getters, so values come back exactly as stored:
            // padded to their width or trimmed, depending on AutoTrimFields when they were set.
            // Numbers outside 0 to 202 give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptName;
                case 1:
                    return this.Address1;
                case 2:
                    return this.Address2;
                case 3:
                    return this.City;
                case 4:
                    return this.State;
                case 5:
                    return this.Zip;
                case 6:
                    return this.County;
                case 7:
                    return this.Phone;
                case 8:
                    return this.CasePrefix;
                case 9:
                    return this.PrePrintedForm;
                case 10:
                    return this.AllCanViewYN;
                case 11:
                    return this.UseCaseManagementYN;
                case 12:
                    return this.BailAdminFee;
                case 13:
                    return this.NoNarrativeDatesYN;
                case 14:
                    return this.NoGreyScaleYN;
                case 15:
                    return this.JurDescInCallLocYN;
                case 16:
                    return this.MapYN;
                case 17:
                    return this.FileLabelByNum;
                case 18:
                    return this.NextWarrant;
                case 19:
                    return this.NextCall;
                case 20:
                    return this.NextAccident;
                case 21:
                    return this.NextIncident;
                case 22:
                    return this.NextArrest;
                case 23:
                    return this.NextRegistration;
                case 24:
                    return this.NextFieldInterview;
                case 25:
                    return this.NextRestraint;
                case 26:
                    return this.NextProperty;
                case 27:
                    return this.DefDistrict;
                case 28:
                    return this.AllCallInfoInTearSheetsYN;
                case 29:
                    return this.RegionalNMSYN;
                case 30:
                    return this.Alarm09YN;
                case 31:
                    return this.DefOffInitReason;
                case 32:
                    return this.FMSMapCallsYN;
                case 33:
                    return this.DefPost;
                case 34:
                    return this.MNSearchES;
                case 35:
                    return this.MobileActivated;
                case 36:
                    return this.CollegeInstalledYN;
                case 37:
                    return this.TearSheetsYN;
                case 38:
                    return this.CallVehMasterNamesYN;
                case 39:
                    return this.PPartyMasterNamesYN;
                case 40:
                    return this.FireAttendYN;
                case 41:
                    return this.CallsForServiceYNS;
                case 42:
                    return this.AllowCaseNumGenYNM;
                case 43:
                    return this.StatePoliceYN;
                case 44:
                    return this.MultiJurYN;
                case 45:
                    return this.DispatchFireYN;
                case 46:
                    return this.SecurityYN;
                case 47:
                    return this.GeoYN;
                case 48:
                    return this.LocalAreaNetworkYN;
                case 49:
                    return this.BackfillJurYN;
                case 50:
                    return this.CentralPoliceDBYN;
                case 51:
                    return this.UpdateSexCrimeYN;
                case 52:
                    return this.LastIBRerror;
                case 53:
                    return this.LastIBRgen;
                case 54:
                    return this.IBRbegin;
                case 55:
                    return this.Troop;
                case 56:
                    return this.Barracks;
                case 57:
                    return this.RegistryDesignator;
                case 58:
                    return this.OBTNcode;
                case 59:
                    return this.ORI;
                case 60:
                    return this.SimulatorNum;
                case 61:
                    return this.BreathalyzerType;
                case 62:
                    return this.JuvenileAge;
                case 63:
                    return this.Court;
                case 64:
                    return this.Area;
                case 65:
                    return this.Exchange;
                case 66:
                    return this.Jur;
                case 67:
                    return this.CourtOfficer;
                case 68:
                    return this.ZALVERORegString;
                case 69:
                    return this.DispType;
                case 70:
                    return this.UseDivisionsYN;
                case 71:
                    return this.UseSecondMailLogonYN;
                case 72:
                    return this.TimeOffOnTheFlyYN;
                case 73:
                    return this.EnroutePoliceConsoleDefaultYN;
                case 74:
                    return this.EnrouteFireConsoleDefaultYN;
                case 75:
                    return this.SuggestUnassignedFireUnitYN;
                case 76:
                    return this.LookupListLimit;
                case 77:
                    return this.SuppressComplainingOfficer;
                case 78:
                    return this.Notused2;
                case 79:
                    return this.CentralFireDBYN;
                case 80:
                    return this.UseMailYN;
                case 81:
                    return this.AllowResetYN;
                case 82:
                    return this.FireAssYN;
                case 83:
                    return this.SuppressDOB;
                case 84:
                    return this.SuppressSSN;
                case 85:
                    return this.SuppressPhone;
                case 86:
                    return this.SuppressPolice;
                case 87:
                    return this.UseMoveUpActionPlan;
                case 88:
                    return this.ImagingOption;
                case 89:
                    return this.VehicleOptionYN;
                case 90:
                    return this.SequentialViewerYN;
                case 91:
                    return this.CoveringJur;
                case 92:
                    return this.E911YN;
                case 93:
                    return this.AllowAllThatApplyYN;
                case 94:
                    return this.SuicideFormYN;
                case 95:
                    return this.AutoHazardYN;
                case 96:
                    return this.DefZone;
                case 97:
                    return this.UseSubdivisionsYN;
                case 98:
                    return this.SuppressSpeedBackfillYN;
                case 99:
                    return this.DispatchAnyDutyYN;
                case 100:
                    return this.DispatchAlreadyOnYN;
                case 101:
                    return this.AllowFieldInterview;
                case 102:
                    return this.CentralDispDBYN;
                case 103:
                    return this.GeoForceIntersectionYN;
                case 104:
                    return this.NotUsed;
                case 105:
                    return this.UseBarcode;
                case 106:
                    return this.StateIntActivated;
                case 107:
                    return this.ConsoleUpdateMethod;
                case 108:
                    return this.DefPrintLogType;
                case 109:
                    return this.DefSingleLogType;
                case 110:
                    return this.BarcodeEnabled;
                case 111:
                    return this.LatLonNewCalls;
                case 112:
                    return this.DispatchingAgency;
                case 113:
                    return this.MunicipalCitations;
                case 114:
                    return this.casePrintDates;
                case 115:
                    return this.AdvancedPublicSafetyInt;
                case 116:
                    return this.TrafficCourt;
                case 117:
                    return this.TrafficCourtOfficer;
                case 118:
                    return this.TrafficWeekDay;
                case 119:
                    return this.CourtStatus;
                case 120:
                    return this.TrafficCourtStatus;
                case 121:
                    return this.LastCitgen;
                case 122:
                    return this.MoveUpCoversUsualYN;
                case 123:
                    return this.CentralEmsDbYN;
                case 124:
                    return this.XAgencyYN;
                case 125:
                    return this.RacialProfileYN;
                case 126:
                    return this.RMSIntYN;
                case 127:
                    return this.MPSIntYN;
                case 128:
                    return this.UseECitationYN;
                case 129:
                    return this.ECitationORI;
                case 130:
                    return this.RelayInterface;
                case 131:
                    return this.UseTxtToSpkYN;
                case 132:
                    return this.UseSpkToTxtYN;
                case 133:
                    return this.AllowMinimumVoidYN;
                case 134:
                    return this.DefaultCourtOfficer;
                case 135:
                    return this.UseSignatures;
                case 136:
                    return this.AllowCitationNum;
                case 137:
                    return this.RedactionDefault;
                case 138:
                    return this.RedactionHyperlink;
                case 139:
                    return this.AllowSOLRARA;
                case 140:
                    return this.AllowTRACS;
                case 141:
                    return this.MNMPSExactMatchYN;
                case 142:
                    return this.UseDVSAYN;
                case 143:
                    return this.AccidentDiagramToolYN;
                case 144:
                    return this.NextDVSA;
                case 145:
                    return this.ActivateTRACSAccidentYN;
                case 146:
                    return this.ActivateTRACSCitationYN;
                case 147:
                    return this.DepartmentPhrase;
                case 148:
                    return this.NYAgencyDMVCode;
                case 149:
                    return this.ZENRETORActivatedYN;
                case 150:
                    return this.EmdYN;
                case 151:
                    return this.ProQaInterfaceYN;
                case 152:
                    return this.LEACode;
                case 153:
                    return this.ExportAttendance;
                case 154:
                    return this.AsktoBackfillSiteYN;
                case 155:
                    return this.RequireActualSpeed;
                case 156:
                    return this.RissNetExportYN;
                case 157:
                    return this.PrivateCautionsPoliceYN;
                case 158:
                    return this.PrivateCautionsFireYN;
                case 159:
                    return this.PrivateCautionsEMSYN;
                case 160:
                    return this.PrivateCautionsDispatchYN;
                case 161:
                    return this.AutoStartCall911YN;
                case 162:
                    return this.MaxServiceAttempts;
                case 163:
                    return this.MaximumFileSize;
                case 164:
                    return this.FileSizeUnitType;
                case 165:
                    return this.DispatchEmsYN;
                case 166:
                    return this.ClosedCallHours;
                case 167:
                    return this.defServiceArea;
                case 168:
                    return this.UsePhantomUnits;
                case 169:
                    return this.MultiAgencyConversionDate;
                case 170:
                    return this.RequireAlcoholInvolvedYN;
                case 171:
                    return this.RequireAlcoholInvolvedDate;
                case 172:
                    return this.CargoTheftIBRImplementationDate;
                case 173:
                    return this.CollectRacialPassengerDataYN;
                case 174:
                    return this.EnableRacialProfileExportYN;
                case 175:
                    return this.BraraVikInterfaceYN;
                case 176:
                    return this.ManuallySearchNmsFromCallsYN;
                case 177:
                    return this.DefaultAutoRunStateQueryYN;
                case 178:
                    return this.CADExchangeInterfaceYN;
                case 179:
                    return this.CADExchangeIPAddress;
                case 180:
                    return this.CADExchangePort;
                case 181:
                    return this.AutoGenNFIRSNum;
                case 182:
                    return this.FireEditCallNoResp;
                case 183:
                    return this.ReportIbrByJur;
                case 184:
                    return this.SubmitComplaintsWithoutApproval;
                case 185:
                    return this.VoidIncidents;
                case 186:
                    return this.EnforceOneVictimPerOffense;
                case 187:
                    return this.UseGoogleForDiagram;
                case 188:
                    return this.CitationsInCaseMgmt;
                case 189:
                    return this.NoDeleteBackfilledWarrants;
                case 190:
                    return this.UseFelonyFirstComplaintForm;
                case 191:
                    return this.eCitRequireRaceYN;
                case 192:
                    return this.InitialStorageLocation;
                case 193:
                    return this.ReqSSBeforeCaseSave;
                case 194:
                    return this.AllowAgenciesToViewAttend;
                case 195:
                    return this.FelonyFirstStartDate;
                case 196:
                    return this.UseDoNotTone;
                case 197:
                    return this.EnrouteWithoutDispatch;
                case 198:
                    return this.UseCallSeconds;
                case 199:
                    return this.CityCodeFIPS;
                case 200:
                    return this.MunicipalityCode;
                case 201:
                    return this.NJNIBRSDate;
                case 202:
                    return this.AutoSiteCautionYN;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the contents of a field given a string.
        /// All fields can be set field with tSetFieldValue, with the exception of binary fields (maxLength=-1)
        ///   See the help topic for the specific object type for more information about binary fields.
        /// </summary>
        /// <param name="fieldNumber">Field number</param>
        /// <param name="fieldValue">String value to set the contents of the field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the public property setters, so the same truncation and trim-or-pad
            // rules apply as for direct assignment. A null fieldValue throws in the setter's
            // Length check for any valid field number.
            switch (fieldNumber)
            {
                case 0:
                    this.DeptName = fieldValue;
                    break;
                case 1:
                    this.Address1 = fieldValue;
                    break;
                case 2:
                    this.Address2 = fieldValue;
                    break;
                case 3:
                    this.City = fieldValue;
                    break;
                case 4:
                    this.State = fieldValue;
                    break;
                case 5:
                    this.Zip = fieldValue;
                    break;
                case 6:
                    this.County = fieldValue;
                    break;
                case 7:
                    this.Phone = fieldValue;
                    break;
                case 8:
                    this.CasePrefix = fieldValue;
                    break;
                case 9:
                    this.PrePrintedForm = fieldValue;
                    break;
                case 10:
                    this.AllCanViewYN = fieldValue;
                    break;
                case 11:
                    this.UseCaseManagementYN = fieldValue;
                    break;
                case 12:
                    this.BailAdminFee = fieldValue;
                    break;
                case 13:
                    this.NoNarrativeDatesYN = fieldValue;
                    break;
                case 14:
                    this.NoGreyScaleYN = fieldValue;
                    break;
                case 15:
                    this.JurDescInCallLocYN = fieldValue;
                    break;
                case 16:
                    this.MapYN = fieldValue;
                    break;
                case 17:
                    this.FileLabelByNum = fieldValue;
                    break;
                case 18:
                    this.NextWarrant = fieldValue;
                    break;
                case 19:
                    this.NextCall = fieldValue;
                    break;
                case 20:
                    this.NextAccident = fieldValue;
                    break;
                case 21:
                    this.NextIncident = fieldValue;
                    break;
                case 22:
                    this.NextArrest = fieldValue;
                    break;
                case 23:
                    this.NextRegistration = fieldValue;
                    break;
                case 24:
                    this.NextFieldInterview = fieldValue;
                    break;
                case 25:
                    this.NextRestraint = fieldValue;
                    break;
                case 26:
                    this.NextProperty = fieldValue;
                    break;
                case 27:
                    this.DefDistrict = fieldValue;
                    break;
                case 28:
                    this.AllCallInfoInTearSheetsYN = fieldValue;
                    break;
                case 29:
                    this.RegionalNMSYN = fieldValue;
                    break;
                case 30:
                    this.Alarm09YN = fieldValue;
                    break;
                case 31:
                    this.DefOffInitReason = fieldValue;
                    break;
                case 32:
                    this.FMSMapCallsYN = fieldValue;
                    break;
                case 33:
                    this.DefPost = fieldValue;
                    break;
                case 34:
                    this.MNSearchES = fieldValue;
                    break;
                case 35:
                    this.MobileActivated = fieldValue;
                    break;
                case 36:
                    this.CollegeInstalledYN = fieldValue;
                    break;
                case 37:
                    this.TearSheetsYN = fieldValue;
                    break;
                case 38:
                    this.CallVehMasterNamesYN = fieldValue;
                    break;
                case 39:
                    this.PPartyMasterNamesYN = fieldValue;
                    break;
                case 40:
                    this.FireAttendYN = fieldValue;
                    break;
                case 41:
                    this.CallsForServiceYNS = fieldValue;
                    break;
                case 42:
                    this.AllowCaseNumGenYNM = fieldValue;
                    break;
                case 43:
                    this.StatePoliceYN = fieldValue;
                    break;
                case 44:
                    this.MultiJurYN = fieldValue;
                    break;
                case 45:
                    this.DispatchFireYN = fieldValue;
                    break;
                case 46:
                    this.SecurityYN = fieldValue;
                    break;
                case 47:
                    this.GeoYN = fieldValue;
                    break;
                case 48:
                    this.LocalAreaNetworkYN = fieldValue;
                    break;
                case 49:
                    this.BackfillJurYN = fieldValue;
                    break;
                case 50:
                    this.CentralPoliceDBYN = fieldValue;
                    break;
                case 51:
                    this.UpdateSexCrimeYN = fieldValue;
                    break;
                case 52:
                    this.LastIBRerror = fieldValue;
                    break;
                case 53:
                    this.LastIBRgen = fieldValue;
                    break;
                case 54:
                    this.IBRbegin = fieldValue;
                    break;
                case 55:
                    this.Troop = fieldValue;
                    break;
                case 56:
                    this.Barracks = fieldValue;
                    break;
                case 57:
                    this.RegistryDesignator = fieldValue;
                    break;
                case 58:
                    this.OBTNcode = fieldValue;
                    break;
                case 59:
                    this.ORI = fieldValue;
                    break;
                case 60:
                    this.SimulatorNum = fieldValue;
                    break;
                case 61:
                    this.BreathalyzerType = fieldValue;
                    break;
                case 62:
                    this.JuvenileAge = fieldValue;
                    break;
                case 63:
                    this.Court = fieldValue;
                    break;
                case 64:
                    this.Area = fieldValue;
                    break;
                case 65:
                    this.Exchange = fieldValue;
                    break;
                case 66:
                    this.Jur = fieldValue;
                    break;
                case 67:
                    this.CourtOfficer = fieldValue;
                    break;
                case 68:
                    this.ZALVERORegString = fieldValue;
                    break;
                case 69:
                    this.DispType = fieldValue;
                    break;
                case 70:
                    this.UseDivisionsYN = fieldValue;
                    break;
                case 71:
                    this.UseSecondMailLogonYN = fieldValue;
                    break;
                case 72:
                    this.TimeOffOnTheFlyYN = fieldValue;
                    break;
                case 73:
                    this.EnroutePoliceConsoleDefaultYN = fieldValue;
                    break;
                case 74:
                    this.EnrouteFireConsoleDefaultYN = fieldValue;
                    break;
                case 75:
                    this.SuggestUnassignedFireUnitYN = fieldValue;
                    break;
                case 76:
                    this.LookupListLimit = fieldValue;
                    break;
                case 77:
                    this.SuppressComplainingOfficer = fieldValue;
                    break;
                case 78:
                    this.Notused2 = fieldValue;
                    break;
                case 79:
                    this.CentralFireDBYN = fieldValue;
                    break;
                case 80:
                    this.UseMailYN = fieldValue;
                    break;
                case 81:
                    this.AllowResetYN = fieldValue;
                    break;
                case 82:
                    this.FireAssYN = fieldValue;
                    break;
                case 83:
                    this.SuppressDOB = fieldValue;
                    break;
                case 84:
                    this.SuppressSSN = fieldValue;
                    break;
                case 85:
                    this.SuppressPhone = fieldValue;
                    break;
                case 86:
                    this.SuppressPolice = fieldValue;
                    break;
                case 87:
                    this.UseMoveUpActionPlan = fieldValue;
                    break;
                case 88:
                    this.ImagingOption = fieldValue;
                    break;
                case 89:
                    this.VehicleOptionYN = fieldValue;
                    break;
                case 90:
                    this.SequentialViewerYN = fieldValue;
                    break;
                case 91:
                    this.CoveringJur = fieldValue;
                    break;
                case 92:
                    this.E911YN = fieldValue;
                    break;
                case 93:
                    this.AllowAllThatApplyYN = fieldValue;
                    break;
                case 94:
                    this.SuicideFormYN = fieldValue;
                    break;
                case 95:
                    this.AutoHazardYN = fieldValue;
                    break;
                case 96:
                    this.DefZone = fieldValue;
                    break;
                case 97:
                    this.UseSubdivisionsYN = fieldValue;
                    break;
                case 98:
                    this.SuppressSpeedBackfillYN = fieldValue;
                    break;
                case 99:
                    this.DispatchAnyDutyYN = fieldValue;
                    break;
                case 100:
                    this.DispatchAlreadyOnYN = fieldValue;
                    break;
                case 101:
                    this.AllowFieldInterview = fieldValue;
                    break;
                case 102:
                    this.CentralDispDBYN = fieldValue;
                    break;
                case 103:
                    this.GeoForceIntersectionYN = fieldValue;
                    break;
                case 104:
                    this.NotUsed = fieldValue;
                    break;
                case 105:
                    this.UseBarcode = fieldValue;
                    break;
                case 106:
                    this.StateIntActivated = fieldValue;
                    break;
                case 107:
                    this.ConsoleUpdateMethod = fieldValue;
                    break;
                case 108:
                    this.DefPrintLogType = fieldValue;
                    break;
                case 109:
                    this.DefSingleLogType = fieldValue;
                    break;
                case 110:
                    this.BarcodeEnabled = fieldValue;
                    break;
                case 111:
                    this.LatLonNewCalls = fieldValue;
                    break;
                case 112:
                    this.DispatchingAgency = fieldValue;
                    break;
                case 113:
                    this.MunicipalCitations = fieldValue;
                    break;
                case 114:
                    this.casePrintDates = fieldValue;
                    break;
                case 115:
                    this.AdvancedPublicSafetyInt = fieldValue;
                    break;
                case 116:
                    this.TrafficCourt = fieldValue;
                    break;
                case 117:
                    this.TrafficCourtOfficer = fieldValue;
                    break;
                case 118:
                    this.TrafficWeekDay = fieldValue;
                    break;
                case 119:
                    this.CourtStatus = fieldValue;
                    break;
                case 120:
                    this.TrafficCourtStatus = fieldValue;
                    break;
                case 121:
                    this.LastCitgen = fieldValue;
                    break;
                case 122:
                    this.MoveUpCoversUsualYN = fieldValue;
                    break;
                case 123:
                    this.CentralEmsDbYN = fieldValue;
                    break;
                case 124:
                    this.XAgencyYN = fieldValue;
                    break;
                case 125:
                    this.RacialProfileYN = fieldValue;
                    break;
                case 126:
                    this.RMSIntYN = fieldValue;
                    break;
                case 127:
                    this.MPSIntYN = fieldValue;
                    break;
                case 128:
                    this.UseECitationYN = fieldValue;
                    break;
                case 129:
                    this.ECitationORI = fieldValue;
                    break;
                case 130:
                    this.RelayInterface = fieldValue;
                    break;
                case 131:
                    this.UseTxtToSpkYN = fieldValue;
                    break;
                case 132:
                    this.UseSpkToTxtYN = fieldValue;
                    break;
                case 133:
                    this.AllowMinimumVoidYN = fieldValue;
                    break;
                case 134:
                    this.DefaultCourtOfficer = fieldValue;
                    break;
                case 135:
                    this.UseSignatures = fieldValue;
                    break;
                case 136:
                    this.AllowCitationNum = fieldValue;
                    break;
                case 137:
                    this.RedactionDefault = fieldValue;
                    break;
                case 138:
                    this.RedactionHyperlink = fieldValue;
                    break;
                case 139:
                    this.AllowSOLRARA = fieldValue;
                    break;
                case 140:
                    this.AllowTRACS = fieldValue;
                    break;
                case 141:
                    this.MNMPSExactMatchYN = fieldValue;
                    break;
                case 142:
                    this.UseDVSAYN = fieldValue;
                    break;
                case 143:
                    this.AccidentDiagramToolYN = fieldValue;
                    break;
                case 144:
                    this.NextDVSA = fieldValue;
                    break;
                case 145:
                    this.ActivateTRACSAccidentYN = fieldValue;
                    break;
                case 146:
                    this.ActivateTRACSCitationYN = fieldValue;
                    break;
                case 147:
                    this.DepartmentPhrase = fieldValue;
                    break;
                case 148:
                    this.NYAgencyDMVCode = fieldValue;
                    break;
                case 149:
                    this.ZENRETORActivatedYN = fieldValue;
                    break;
                case 150:
                    this.EmdYN = fieldValue;
                    break;
                case 151:
                    this.ProQaInterfaceYN = fieldValue;
                    break;
                case 152:
                    this.LEACode = fieldValue;
                    break;
                case 153:
                    this.ExportAttendance = fieldValue;
                    break;
                case 154:
                    this.AsktoBackfillSiteYN = fieldValue;
                    break;
                case 155:
                    this.RequireActualSpeed = fieldValue;
                    break;
                case 156:
                    this.RissNetExportYN = fieldValue;
                    break;
                case 157:
                    this.PrivateCautionsPoliceYN = fieldValue;
                    break;
                case 158:
                    this.PrivateCautionsFireYN = fieldValue;
                    break;
                case 159:
                    this.PrivateCautionsEMSYN = fieldValue;
                    break;
                case 160:
                    this.PrivateCautionsDispatchYN = fieldValue;
                    break;
                case 161:
                    this.AutoStartCall911YN = fieldValue;
                    break;
                case 162:
                    this.MaxServiceAttempts = fieldValue;
                    break;
                case 163:
                    this.MaximumFileSize = fieldValue;
                    break;
                case 164:
                    this.FileSizeUnitType = fieldValue;
                    break;
                case 165:
                    this.DispatchEmsYN = fieldValue;
                    break;
                case 166:
                    this.ClosedCallHours = fieldValue;
                    break;
                case 167:
                    this.defServiceArea = fieldValue;
                    break;
                case 168:
                    this.UsePhantomUnits = fieldValue;
                    break;
                case 169:
                    this.MultiAgencyConversionDate = fieldValue;
                    break;
                case 170:
                    this.RequireAlcoholInvolvedYN = fieldValue;
                    break;
                case 171:
                    this.RequireAlcoholInvolvedDate = fieldValue;
                    break;
                case 172:
                    this.CargoTheftIBRImplementationDate = fieldValue;
                    break;
                case 173:
                    this.CollectRacialPassengerDataYN = fieldValue;
                    break;
                case 174:
                    this.EnableRacialProfileExportYN = fieldValue;
                    break;
                case 175:
                    this.BraraVikInterfaceYN = fieldValue;
                    break;
                case 176:
                    this.ManuallySearchNmsFromCallsYN = fieldValue;
                    break;
                case 177:
                    this.DefaultAutoRunStateQueryYN = fieldValue;
                    break;
                case 178:
                    this.CADExchangeInterfaceYN = fieldValue;
                    break;
                case 179:
                    this.CADExchangeIPAddress = fieldValue;
                    break;
                case 180:
                    this.CADExchangePort = fieldValue;
                    break;
                case 181:
                    this.AutoGenNFIRSNum = fieldValue;
                    break;
                case 182:
                    this.FireEditCallNoResp = fieldValue;
                    break;
                case 183:
                    this.ReportIbrByJur = fieldValue;
                    break;
                case 184:
                    this.SubmitComplaintsWithoutApproval = fieldValue;
                    break;
                case 185:
                    this.VoidIncidents = fieldValue;
                    break;
                case 186:
                    this.EnforceOneVictimPerOffense = fieldValue;
                    break;
                case 187:
                    this.UseGoogleForDiagram = fieldValue;
                    break;
                case 188:
                    this.CitationsInCaseMgmt = fieldValue;
                    break;
                case 189:
                    this.NoDeleteBackfilledWarrants = fieldValue;
                    break;
                case 190:
                    this.UseFelonyFirstComplaintForm = fieldValue;
                    break;
                case 191:
                    this.eCitRequireRaceYN = fieldValue;
                    break;
                case 192:
                    this.InitialStorageLocation = fieldValue;
                    break;
                case 193:
                    this.ReqSSBeforeCaseSave = fieldValue;
                    break;
                case 194:
                    this.AllowAgenciesToViewAttend = fieldValue;
                    break;
                case 195:
                    this.FelonyFirstStartDate = fieldValue;
                    break;
                case 196:
                    this.UseDoNotTone = fieldValue;
                    break;
                case 197:
                    this.EnrouteWithoutDispatch = fieldValue;
                    break;
                case 198:
                    this.UseCallSeconds = fieldValue;
                    break;
                case 199:
                    this.CityCodeFIPS = fieldValue;
                    break;
                case 200:
                    this.MunicipalityCode = fieldValue;
                    break;
                case 201:
                    this.NJNIBRSDate = fieldValue;
                    break;
                case 202:
                    this.AutoSiteCautionYN = fieldValue;
                    break;
                default:
                    // An unknown number is ignored without error, leaving every field unchanged.
                    return; // invalid field
            }
        }

        /// <summary>
        /// Clears all the fields in this record.
        /// </summary>
        public void tClearRec()
        {
            // Writes an empty string through each setter. With AutoTrimFields off every field
            // becomes spaces of its width, so tRecBuffer then gives 781 spaces; with it on every
            // field becomes empty. The trim flag itself is left as it was.
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copy the contents of an identical object into this object
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Any exception from the type check or the reflection read lands in the catch below,
            // which clears this record before any field has been overwritten from the source.
            try
            {
                // A null source clears this record through the else branch, the same outcome as a
                // failed copy.
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace or assembly. A type
                    // with the same name from elsewhere passes this test and is then read with
                    // this type's property accessor; if that read fails, the catch clears this
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the fixed-width text: the source's record string is
                        // parsed by this instance's tRecBuffer setter, so the copy's padding
                        // follows this instance's AutoTrimFields, not the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                    }
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Clearing uses the tRecBuffer setter with an empty string; the first GetField
                // slice fails, so every field is set from an empty value, padded or trimmed per
                // AutoTrimFields.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Handles whether or not autotrimming fields should be performed.
        /// </summary>
        /// <param name="fieldValue">Field value to either trim or pad.</param>
        /// <param name="fieldLength">Length of the field to which to adhere.</param>
        /// <returns>Trimmed or padded string.</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so a value with leading spaces also shifts
            // left: "  7" in a 3-wide field is stored as "7" and written to the record as "7  ".
            // Without trimming, PadRight only adds spaces and never shortens; the property setters
            // have already cut values longer than fieldLength before calling this.
            if (_autoTrimFields == true)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region "Private Methods - Used in setting and retrieving record buffers"
        /// <summary>
        /// This method resets tGetField. Used by various set, find, and add methods.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Starts a new build; without it the getter would append to the previous record and
            // return text longer than 781 characters.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// This internal method adds field values to a string, aligns string within a fixed length space, and can truncate values. Used by various get RecBuffer methods.
        /// </summary>
        /// <param name="field">Strin alue to use for addition to buffer</param>
        /// <param name="fieldLength">Fixed length positioning: -1 don't even bother positioning, 0 set data at end, > 0 align to length given (pad if needed)</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads but never truncates, so the caller must keep values within the
            // width. Zero or a negative width appends the text unchanged, which is how the
            // tRecBuffer getter calls it after padding each value itself.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// This method resets tGetField. Used by various set, find, and add methods.
        /// </summary>
        /// <param name="entireRecord">The entire record to be used in GetField().</param>
        private void PrepGetField(string entireRecord)
        {
            // Stores the string to be sliced; no copy or length check is made here, so a null or
            // short string only fails later inside GetField.
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts one before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// This internal method parses a record buffer and returns a string value of a field within the record. Used by various set and find methods.
        /// </summary>
        /// <param name="fieldLength">Length of the field to be retrieved. -1 implies the rest of the record</param>
        /// <returns>String representation of the needed field from the buffer associated with this object.</returns>
        private string GetField(short fieldLength)
        {
            var getField = string.Empty;
            try
            {
                // A cursor of -1, from reaching the end or an earlier failure, skips straight to
                // returning an empty string, so once one field fails every later field reads as
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 1 and width 60, this takes characters 0 to
                        // 59 and moves the cursor to 61; the next call with width 25 takes
                        // characters 60 to 84. Substring throws if fewer than fieldLength
                        // characters remain or the record is null.
                        getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After the last field of a 781-character record the cursor is 782, past
                        // the length, so it is set to -1. A record that ends exactly on a field
                        // boundary stops cleanly here instead of in the catch.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Zero or negative width takes everything from the cursor to the end and
                        // closes the cursor, so any later call returns an empty string.
                        getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // A short or null record ends the parse here: the field being read and every later
                // one come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// This internal method returns a possibly padded record to the caller.
        /// </summary>
        /// <param name="smallestLength">Length smaller than the actual record to which the record is expected to be. For example, a wrapper object, which wraps more than one object, 
        ///   will send the smallest length of any object within the wrapper object.</param>
        /// <returns>String value of the package record buffer.</returns>
        private string GetRecord(short smallestLength)
        {
            var getRecord = string.Empty;

            // Only a build shorter than smallestLength is padded; a longer one is returned as is,
            // without truncation.
            if (_recordToBuild.Length < smallestLength)
            {
                // A smallestLength of zero or less leaves the build untouched. PadRight to
                // smallestLength already yields exactly that length, so the Substring keeps the
                // whole padded string.
                if (smallestLength > 0)
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    getRecord = _recordToBuild;
            }
            else
                getRecord = _recordToBuild;

            return getRecord;
        }
        #endregion
    }
}
