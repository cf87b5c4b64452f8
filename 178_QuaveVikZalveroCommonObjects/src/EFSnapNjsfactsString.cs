/*
 * Holds one record of 228 named text fields and converts it to and from a single fixed-width
 * string. Each field has a property whose setter cuts the value to the field's width and then,
 * depending on AutoTrimFields, trims it or right-pads it with spaces. The index-based tables
 * (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue)
 * map positions 0 to 227 onto those properties and widths, and all of them must keep the same
 * order. Reading tRecBuffer writes the fields in that order, padding each fixed one to its width,
 * so the fixed part fills 2152 characters, with the free-length VarPortion after it. Assigning
 * tRecBuffer slices a string back into fields using a cursor kept in instance fields. tClearRec,
 * tClone and the AutoTrimFields setter all work by sending values back through these same setters
 * or through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This is an auto-generated Extensible Fields object used for data exchange using the
    /// EF DataRecord server for data storage and retrieval.
    /// 
    ///   SnapNjsfactsString
    /// 
    /// </summary>
    [Serializable()]
    public class EFSnapNjsfactsString : IDisposable, IZalveroCommonObject
    {
        // *** Internal variables which are not visible to data interface calls.
        private bool _disposed;
        /// <summary>
        /// When true, setters trim values that fit their width; when false, they right-pad them to
        /// the full width. It starts false, so a new instance pads every value assigned to it.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Total width of the fixed part, the sum of the widths of fields 0 to 226. It is also the
        /// start position that tFieldStartPosition gives for VarPortion (2102 + 50 = 2152).
        /// GetRecord pads any shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 2152;
        /// <summary>
        /// Number of fields, matching cases 0 to 227 in every lookup table; the tRecBuffer loops
        /// run from 0 to this value minus 1.
        /// </summary>
        private int _fieldCount = 228;

        // Misc. work variables used while reading and writing records.
        private string _recordToSplit;
        /// <summary>
        /// 1-based read cursor into _recordToSplit, the string that the tRecBuffer setter is taking
        /// apart. -1 means the string is used up or a read failed, and every later GetField call
        /// then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output collected by AddToRecord while the tRecBuffer getter runs. PrepAddToRecord resets
        /// it and GetRecord reads it, so within one build these three must run in that order.
        /// </summary>
        private string _recordToBuild;

        // *** Public properties of this object and some of their methods.
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                _autoTrimFields = value;
                // Round-trips the whole record. The getter writes every field padded to its width,
                // and the setter re-splits that string and sends each field back through its
                // property setter, which now applies the new trim rule. Example: SquadID holds
                // "A12" with trimming on; turning it off re-stores "A12" plus 12 spaces, and
                // turning it back on re-stores "A12".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            // Valid indices for the index-based methods are 0 to this value minus 1.
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            // Minimum length of the string tRecBuffer returns; it equals the total width of the
            // fixed fields.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string: the fixed fields in index order, each padded to its
        /// tFieldLength, followed by VarPortion. Reading it builds the string from the current
        /// property values; assigning it splits a string into all 228 properties.
        /// </summary>
        public string tRecBuffer
        {
            get 
            {
                string completeRecord = string.Empty;
                // Clears the shared builder so output from an earlier read is not carried over
                // into this one.
                PrepAddToRecord();

                // Walks indices 0 to 227 in order. Each field's place in the output depends only
                // on this order and the widths; tFieldStartPosition is never consulted.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Fixed fields are padded at this point, so a value stored trimmed still takes
                    // its full width: an empty ID becomes one space and SquadID "A12" becomes 15
                    // characters.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The last field, which must always be "VarPortion" should not be included when
                        // determining its actual length since it may be included for enveloping purposes.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended unpadded, so the output length is 2152 plus its
                        // length, for example 2155 when VarPortion is "XYZ".
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                
                // Every fixed field has already been padded to its width, so the built string
                // holds at least 2152 characters; GetRecord adds padding only when the string is
                // shorter than that.
                return GetRecord(this.tFixedRecLen);
            }
            set 
            {
                // Stores the input and sets the cursor to 1. With a null input the first Substring
                // in GetField throws, GetField catches it, and every field is then set from an
                // empty string.
                PrepGetField(value);
                // Fields are read in the same order they are written, so each read starts where
                // the previous field ended.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Each fixed field takes exactly tFieldLength characters and passes through
                    // its property setter, so AutoTrimFields decides whether the stored value
                    // keeps its padding. If the input ends inside a field, that field and all
                    // later ones become empty rather than partly filled.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The last field, which must always be "VarPortion" should not be included when
                        // determining its actual length since it may be included for enveloping purposes.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything after the cursor. For an input of exactly
                        // 2152 characters the cursor passes the end after ReviewerName (1 + 2152 =
                        // 2153 > 2152), so VarPortion becomes empty; for 2157 characters it gets
                        // the last 5.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #region DataObject Properties with Getters and Setters

        /// <summary>
        /// Record field 0, character 0 of tRecBuffer, one character wide. Like every fixed-field
        /// setter here it reads value.Length first, so assigning null throws; a value such as "AB"
        /// keeps only "A".
        /// </summary>
        public string ID 
        {
            get { return _iD; }
            set { if (value.Length > 1) { _iD = value.Substring(0, 1); } else { _iD = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 1, character 1, one wide. Assigning an empty string stores "" when
        /// AutoTrimFields is on and a single space when it is off.
        /// </summary>
        public string Token 
        {
            get { return _token; }
            set { if (value.Length > 1) { _token = value.Substring(0, 1); } else { _token = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 2, character 2, one wide. Longer input is cut to its first character
        /// without trimming, so " X" stores a space even when AutoTrimFields is on.
        /// </summary>
        public string DateStamp 
        {
            get { return _dateStamp; }
            set { if (value.Length > 1) { _dateStamp = value.Substring(0, 1); } else { _dateStamp = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 3, characters 3 to 17 (15 wide), the only 15-wide field. With
        /// AutoTrimFields off "A12" is stored as "A12" plus 12 spaces; with it on, "  A12 " is
        /// stored as "A12".
        /// </summary>
        public string SquadID 
        {
            get { return _squadID; }
            set { if (value.Length > 15) { _squadID = value.Substring(0, 15); } else { _squadID = GetAutoTrimmedField(value, 15); } }
        }
        
        /// <summary>
        /// Record field 4, characters 18 to 57 (40 wide), the only 40-wide field. It begins right
        /// after SquadID because 3 + 15 = 18.
        /// </summary>
        public string ReportingName 
        {
            get { return _reportingName; }
            set { if (value.Length > 40) { _reportingName = value.Substring(0, 40); } else { _reportingName = GetAutoTrimmedField(value, 40); } }
        }
        
        /// <summary>
        /// Record field 5, characters 58 to 107 (50 wide). A 60-character value keeps characters 0
        /// to 49 and the rest is dropped with no error or flag.
        /// </summary>
        public string IncidentNum 
        {
            get { return _incidentNum; }
            set { if (value.Length > 50) { _incidentNum = value.Substring(0, 50); } else { _incidentNum = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 6, characters 108 to 157 (50 wide). A value of exactly 50 characters goes
        /// through GetAutoTrimmedField, so with AutoTrimFields on its surrounding spaces are still
        /// removed.
        /// </summary>
        public string RigNum 
        {
            get { return _rigNum; }
            set { if (value.Length > 50) { _rigNum = value.Substring(0, 50); } else { _rigNum = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 7, characters 158 to 207 (50 wide). A 51-character value takes the
        /// Substring branch instead and keeps any blanks that fall within its first 50 characters.
        /// </summary>
        public string InfoSourceName 
        {
            get { return _infoSourceName; }
            set { if (value.Length > 50) { _infoSourceName = value.Substring(0, 50); } else { _infoSourceName = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 8, characters 208 to 227 (20 wide). Held as text like every field, so no
        /// numeric check is made and any 20 characters are accepted.
        /// </summary>
        public string TotalCrewMembers 
        {
            get { return _totalCrewMembers; }
            set { if (value.Length > 20) { _totalCrewMembers = value.Substring(0, 20); } else { _totalCrewMembers = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 9, characters 228 to 247 (20 wide). If a string shorter than 248 characters
        /// is assigned to tRecBuffer, this field and every later one read back as empty.
        /// </summary>
        public string TotalEmts 
        {
            get { return _totalEmts; }
            set { if (value.Length > 20) { _totalEmts = value.Substring(0, 20); } else { _totalEmts = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 10, characters 248 to 257 (10 wide). Whether stored trimmed or padded, it
        /// is written back padded to 10 characters when tRecBuffer is read.
        /// </summary>
        public string PrimaryRole 
        {
            get { return _primaryRole; }
            set { if (value.Length > 10) { _primaryRole = value.Substring(0, 10); } else { _primaryRole = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 11, characters 258 to 307 (50 wide). The getter returns the stored string,
        /// which includes padding spaces whenever AutoTrimFields was off when the value was
        /// assigned.
        /// </summary>
        public string UnitCallSign 
        {
            get { return _unitCallSign; }
            set { if (value.Length > 50) { _unitCallSign = value.Substring(0, 50); } else { _unitCallSign = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 12, characters 308 to 327 (20 wide). Stored as text, so a value such as
        /// "12345.6" keeps its decimal point and is padded or trimmed like any other string.
        /// </summary>
        public string DispatchOdometer 
        {
            get { return _dispatchOdometer; }
            set { if (value.Length > 20) { _dispatchOdometer = value.Substring(0, 20); } else { _dispatchOdometer = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 13, characters 328 to 347 (20 wide), directly after DispatchOdometer since
        /// 308 + 20 = 328.
        /// </summary>
        public string InServiceOdometer 
        {
            get { return _inServiceOdometer; }
            set { if (value.Length > 20) { _inServiceOdometer = value.Substring(0, 20); } else { _inServiceOdometer = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 14, character 348, one wide. The setter checks only length and accepts any
        /// character.
        /// </summary>
        public string CancelledYN 
        {
            get { return _cancelledYN; }
            set { if (value.Length > 1) { _cancelledYN = value.Substring(0, 1); } else { _cancelledYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 15, character 349, one wide. An empty value written through tRecBuffer
        /// comes back as a single space and is stored as "" or " " depending on AutoTrimFields.
        /// </summary>
        public string MutualAidYN 
        {
            get { return _mutualAidYN; }
            set { if (value.Length > 1) { _mutualAidYN = value.Substring(0, 1); } else { _mutualAidYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 16, characters 350 to 399 (50 wide), free text limited only by its width.
        /// </summary>
        public string SceneMuniCode 
        {
            get { return _sceneMuniCode; }
            set { if (value.Length > 50) { _sceneMuniCode = value.Substring(0, 50); } else { _sceneMuniCode = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 17, character 400, one wide, between SceneMuniCode (350 + 50 = 400) and
        /// DestinationFacilityNum at 401.
        /// </summary>
        public string StandByYN 
        {
            get { return _standByYN; }
            set { if (value.Length > 1) { _standByYN = value.Substring(0, 1); } else { _standByYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 18, characters 401 to 410 (10 wide). An 11-character value loses its last
        /// character.
        /// </summary>
        public string DestinationFacilityNum 
        {
            get { return _destinationFacilityNum; }
            set { if (value.Length > 10) { _destinationFacilityNum = value.Substring(0, 10); } else { _destinationFacilityNum = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary>
        /// Record field 19, characters 411 to 460 (50 wide). A five-character value is stored with
        /// 45 trailing spaces when AutoTrimFields is off.
        /// </summary>
        public string DestinationZip
        {
            get { return _destinationZip; }
            set { if (value.Length > 50) { _destinationZip = value.Substring(0, 50); } else { _destinationZip = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 20, characters 461 to 470 (10 wide).
        /// </summary>
        public string DestinationReason 
        {
            get { return _destinationReason; }
            set { if (value.Length > 10) { _destinationReason = value.Substring(0, 10); } else { _destinationReason = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 21, characters 471 to 480 (10 wide), immediately after DestinationReason
        /// since 461 + 10 = 471.
        /// </summary>
        public string DestinationType 
        {
            get { return _destinationType; }
            set { if (value.Length > 10) { _destinationType = value.Substring(0, 10); } else { _destinationType = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 22, characters 481 to 500 (20 wide). No code here ties it to the
        /// per-patient fields or to TotalPatientsAtScene.
        /// </summary>
        public string TotalPatientsTransported 
        {
            get { return _totalPatientsTransported; }
            set { if (value.Length > 20) { _totalPatientsTransported = value.Substring(0, 20); } else { _totalPatientsTransported = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 23, characters 501 to 550 (50 wide). Kept as text, so whatever date format
        /// the caller supplies is stored without parsing.
        /// </summary>
        public string CallDate 
        {
            get { return _callDate; }
            set { if (value.Length > 50) { _callDate = value.Substring(0, 50); } else { _callDate = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 24, characters 551 to 560 (10 wide).
        /// </summary>
        public string ModeToScene 
        {
            get { return _modeToScene; }
            set { if (value.Length > 10) { _modeToScene = value.Substring(0, 10); } else { _modeToScene = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 25, characters 561 to 610 (50 wide). It is the first of the 50-wide time
        /// strings, none of which is parsed or compared with another.
        /// </summary>
        public string PsapTime 
        {
            get { return _psapTime; }
            set { if (value.Length > 50) { _psapTime = value.Substring(0, 50); } else { _psapTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 26, characters 611 to 660 (50 wide).
        /// </summary>
        public string DispatchTime 
        {
            get { return _dispatchTime; }
            set { if (value.Length > 50) { _dispatchTime = value.Substring(0, 50); } else { _dispatchTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 27, characters 661 to 710 (50 wide).
        /// </summary>
        public string TransferredTime 
        {
            get { return _transferredTime; }
            set { if (value.Length > 50) { _transferredTime = value.Substring(0, 50); } else { _transferredTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 28, characters 711 to 760 (50 wide), the last wide field before the run of
        /// one-character fields.
        /// </summary>
        public string FirstResponderTime 
        {
            get { return _firstResponderTime; }
            set { if (value.Length > 50) { _firstResponderTime = value.Substring(0, 50); } else { _firstResponderTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 29, character 761. It opens a run of 51 one-character fields, indices 29 to
        /// 79, which fill characters 761 to 811.
        /// </summary>
        public string DelayTypesDispatchYN 
        {
            get { return _delayTypesDispatchYN; }
            set { if (value.Length > 1) { _delayTypesDispatchYN = value.Substring(0, 1); } else { _delayTypesDispatchYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 30, character 762, one wide; a two-character input such as "YN" is stored
        /// as "Y".
        /// </summary>
        public string DelayTypesSceneYN 
        {
            get { return _delayTypesSceneYN; }
            set { if (value.Length > 1) { _delayTypesSceneYN = value.Substring(0, 1); } else { _delayTypesSceneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 31, character 763, one wide.
        /// </summary>
        public string DelayTypesTransportYN 
        {
            get { return _delayTypesTransportYN; }
            set { if (value.Length > 1) { _delayTypesTransportYN = value.Substring(0, 1); } else { _delayTypesTransportYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 32, character 764, one wide.
        /// </summary>
        public string DelayTypesTurnAroundYN 
        {
            get { return _delayTypesTurnAroundYN; }
            set { if (value.Length > 1) { _delayTypesTurnAroundYN = value.Substring(0, 1); } else { _delayTypesTurnAroundYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 33, character 765, one wide; no code here links it to the other delay
        /// flags.
        /// </summary>
        public string DelayTypesNoneYN 
        {
            get { return _delayTypesNoneYN; }
            set { if (value.Length > 1) { _delayTypesNoneYN = value.Substring(0, 1); } else { _delayTypesNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 34, character 766, one wide, the first of the eight dispatch-delay fields
        /// at 766 to 773.
        /// </summary>
        public string DispatchDelayCallerYN 
        {
            get { return _dispatchDelayCallerYN; }
            set { if (value.Length > 1) { _dispatchDelayCallerYN = value.Substring(0, 1); } else { _dispatchDelayCallerYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 35, character 767, one wide.
        /// </summary>
        public string DispatchDelayCallVolumeYN 
        {
            get { return _dispatchDelayCallVolumeYN; }
            set { if (value.Length > 1) { _dispatchDelayCallVolumeYN = value.Substring(0, 1); } else { _dispatchDelayCallVolumeYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 36, character 768, one wide.
        /// </summary>
        public string DispatchDelayLanguageYN 
        {
            get { return _dispatchDelayLanguageYN; }
            set { if (value.Length > 1) { _dispatchDelayLanguageYN = value.Substring(0, 1); } else { _dispatchDelayLanguageYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 37, character 769, one wide.
        /// </summary>
        public string DispatchDelayLocationYN 
        {
            get { return _dispatchDelayLocationYN; }
            set { if (value.Length > 1) { _dispatchDelayLocationYN = value.Substring(0, 1); } else { _dispatchDelayLocationYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 38, character 770, one wide.
        /// </summary>
        public string DispatchDelayNoUnitsYN 
        {
            get { return _dispatchDelayNoUnitsYN; }
            set { if (value.Length > 1) { _dispatchDelayNoUnitsYN = value.Substring(0, 1); } else { _dispatchDelayNoUnitsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 39, character 771, one wide.
        /// </summary>
        public string DispatchDelaySafetyYN 
        {
            get { return _dispatchDelaySafetyYN; }
            set { if (value.Length > 1) { _dispatchDelaySafetyYN = value.Substring(0, 1); } else { _dispatchDelaySafetyYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 40, character 772, one wide.
        /// </summary>
        public string DispatchDelayTechnicalYN 
        {
            get { return _dispatchDelayTechnicalYN; }
            set { if (value.Length > 1) { _dispatchDelayTechnicalYN = value.Substring(0, 1); } else { _dispatchDelayTechnicalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 41, character 773, one wide, the last of the dispatch-delay group.
        /// </summary>
        public string DispatchDelayNoneYN 
        {
            get { return _dispatchDelayNoneYN; }
            set { if (value.Length > 1) { _dispatchDelayNoneYN = value.Substring(0, 1); } else { _dispatchDelayNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 42, character 774, one wide, the first of the fifteen scene-delay fields at
        /// 774 to 788.
        /// </summary>
        public string SceneDelayCrowdYN 
        {
            get { return _sceneDelayCrowdYN; }
            set { if (value.Length > 1) { _sceneDelayCrowdYN = value.Substring(0, 1); } else { _sceneDelayCrowdYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 43, character 775, one wide.
        /// </summary>
        public string SceneDelayDirectionsYN 
        {
            get { return _sceneDelayDirectionsYN; }
            set { if (value.Length > 1) { _sceneDelayDirectionsYN = value.Substring(0, 1); } else { _sceneDelayDirectionsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 44, character 776, one wide.
        /// </summary>
        public string SceneDelayDistanceYN 
        {
            get { return _sceneDelayDistanceYN; }
            set { if (value.Length > 1) { _sceneDelayDistanceYN = value.Substring(0, 1); } else { _sceneDelayDistanceYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 45, character 777, one wide.
        /// </summary>
        public string SceneDelayDiversionYN 
        {
            get { return _sceneDelayDiversionYN; }
            set { if (value.Length > 1) { _sceneDelayDiversionYN = value.Substring(0, 1); } else { _sceneDelayDiversionYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 46, character 778, one wide.
        /// </summary>
        public string SceneDelayExtricationYN 
        {
            get { return _sceneDelayExtricationYN; }
            set { if (value.Length > 1) { _sceneDelayExtricationYN = value.Substring(0, 1); } else { _sceneDelayExtricationYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 47, character 779, one wide.
        /// </summary>
        public string SceneDelayHazMatYN 
        {
            get { return _sceneDelayHazMatYN; }
            set { if (value.Length > 1) { _sceneDelayHazMatYN = value.Substring(0, 1); } else { _sceneDelayHazMatYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 48, character 780, one wide.
        /// </summary>
        public string SceneDelayLanguageYN 
        {
            get { return _sceneDelayLanguageYN; }
            set { if (value.Length > 1) { _sceneDelayLanguageYN = value.Substring(0, 1); } else { _sceneDelayLanguageYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 49, character 781, one wide.
        /// </summary>
        public string SceneDelaySafetyYN 
        {
            get { return _sceneDelaySafetyYN; }
            set { if (value.Length > 1) { _sceneDelaySafetyYN = value.Substring(0, 1); } else { _sceneDelaySafetyYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 50, character 782, one wide.
        /// </summary>
        public string SceneDelayStaffYN 
        {
            get { return _sceneDelayStaffYN; }
            set { if (value.Length > 1) { _sceneDelayStaffYN = value.Substring(0, 1); } else { _sceneDelayStaffYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 51, character 783, one wide.
        /// </summary>
        public string SceneDelayTrafficYN 
        {
            get { return _sceneDelayTrafficYN; }
            set { if (value.Length > 1) { _sceneDelayTrafficYN = value.Substring(0, 1); } else { _sceneDelayTrafficYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 52, character 784, one wide.
        /// </summary>
        public string SceneDelayCrashYN 
        {
            get { return _sceneDelayCrashYN; }
            set { if (value.Length > 1) { _sceneDelayCrashYN = value.Substring(0, 1); } else { _sceneDelayCrashYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 53, character 785, one wide.
        /// </summary>
        public string SceneDelayVehFailureYN 
        {
            get { return _sceneDelayVehFailureYN; }
            set { if (value.Length > 1) { _sceneDelayVehFailureYN = value.Substring(0, 1); } else { _sceneDelayVehFailureYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 54, character 786, one wide.
        /// </summary>
        public string SceneDelayWeatherYN 
        {
            get { return _sceneDelayWeatherYN; }
            set { if (value.Length > 1) { _sceneDelayWeatherYN = value.Substring(0, 1); } else { _sceneDelayWeatherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 55, character 787, one wide.
        /// </summary>
        public string SceneDelayNoneYN 
        {
            get { return _sceneDelayNoneYN; }
            set { if (value.Length > 1) { _sceneDelayNoneYN = value.Substring(0, 1); } else { _sceneDelayNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 56, character 788, one wide, the last scene-delay field.
        /// </summary>
        public string SceneDelayOtherYN 
        {
            get { return _sceneDelayOtherYN; }
            set { if (value.Length > 1) { _sceneDelayOtherYN = value.Substring(0, 1); } else { _sceneDelayOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 57, character 789, one wide, the first of the thirteen transport-delay
        /// fields at 789 to 801.
        /// </summary>
        public string TransportDelayCrowdYN 
        {
            get { return _transportDelayCrowdYN; }
            set { if (value.Length > 1) { _transportDelayCrowdYN = value.Substring(0, 1); } else { _transportDelayCrowdYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 58, character 790, one wide.
        /// </summary>
        public string TransportDelayDirectionsYN 
        {
            get { return _transportDelayDirectionsYN; }
            set { if (value.Length > 1) { _transportDelayDirectionsYN = value.Substring(0, 1); } else { _transportDelayDirectionsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 59, character 791, one wide.
        /// </summary>
        public string TransportDelayDistanceYN 
        {
            get { return _transportDelayDistanceYN; }
            set { if (value.Length > 1) { _transportDelayDistanceYN = value.Substring(0, 1); } else { _transportDelayDistanceYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 60, character 792, one wide.
        /// </summary>
        public string TransportDelayDiversionYN 
        {
            get { return _transportDelayDiversionYN; }
            set { if (value.Length > 1) { _transportDelayDiversionYN = value.Substring(0, 1); } else { _transportDelayDiversionYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 61, character 793, one wide.
        /// </summary>
        public string TransportDelayHazMatYN 
        {
            get { return _transportDelayHazMatYN; }
            set { if (value.Length > 1) { _transportDelayHazMatYN = value.Substring(0, 1); } else { _transportDelayHazMatYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 62, character 794, one wide.
        /// </summary>
        public string TransportDelaySafetyYN 
        {
            get { return _transportDelaySafetyYN; }
            set { if (value.Length > 1) { _transportDelaySafetyYN = value.Substring(0, 1); } else { _transportDelaySafetyYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 63, character 795, one wide.
        /// </summary>
        public string TransportDelayStaffYN 
        {
            get { return _transportDelayStaffYN; }
            set { if (value.Length > 1) { _transportDelayStaffYN = value.Substring(0, 1); } else { _transportDelayStaffYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 64, character 796, one wide.
        /// </summary>
        public string TransportDelayTrafficYN 
        {
            get { return _transportDelayTrafficYN; }
            set { if (value.Length > 1) { _transportDelayTrafficYN = value.Substring(0, 1); } else { _transportDelayTrafficYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 65, character 797, one wide.
        /// </summary>
        public string TransportDelayCrashYN 
        {
            get { return _transportDelayCrashYN; }
            set { if (value.Length > 1) { _transportDelayCrashYN = value.Substring(0, 1); } else { _transportDelayCrashYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 66, character 798, one wide.
        /// </summary>
        public string TransportDelayVehFailureYN 
        {
            get { return _transportDelayVehFailureYN; }
            set { if (value.Length > 1) { _transportDelayVehFailureYN = value.Substring(0, 1); } else { _transportDelayVehFailureYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 67, character 799, one wide.
        /// </summary>
        public string TransportDelayWeatherYN 
        {
            get { return _transportDelayWeatherYN; }
            set { if (value.Length > 1) { _transportDelayWeatherYN = value.Substring(0, 1); } else { _transportDelayWeatherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 68, character 800, one wide.
        /// </summary>
        public string TransportDelayNoneYN 
        {
            get { return _transportDelayNoneYN; }
            set { if (value.Length > 1) { _transportDelayNoneYN = value.Substring(0, 1); } else { _transportDelayNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 69, character 801, one wide, the last transport-delay field.
        /// </summary>
        public string TransportDelayOtherYN 
        {
            get { return _transportDelayOtherYN; }
            set { if (value.Length > 1) { _transportDelayOtherYN = value.Substring(0, 1); } else { _transportDelayOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 70, character 802, one wide, the first of ten fields at 802 to 811; the
        /// spelling TurnArounnd is part of the name used in every lookup table and must stay
        /// identical in all of them.
        /// </summary>
        public string TurnArounndDelayCleanUpYN 
        {
            get { return _turnArounndDelayCleanUpYN; }
            set { if (value.Length > 1) { _turnArounndDelayCleanUpYN = value.Substring(0, 1); } else { _turnArounndDelayCleanUpYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 71, character 803, one wide.
        /// </summary>
        public string TurnArounndDelayDecontaminationYN 
        {
            get { return _turnArounndDelayDecontaminationYN; }
            set { if (value.Length > 1) { _turnArounndDelayDecontaminationYN = value.Substring(0, 1); } else { _turnArounndDelayDecontaminationYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 72, character 804, one wide.
        /// </summary>
        public string TurnArounndDelayDocumentationYN 
        {
            get { return _turnArounndDelayDocumentationYN; }
            set { if (value.Length > 1) { _turnArounndDelayDocumentationYN = value.Substring(0, 1); } else { _turnArounndDelayDocumentationYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 73, character 805, one wide.
        /// </summary>
        public string TurnArounndDelayEdOvercrowdingYN 
        {
            get { return _turnArounndDelayEdOvercrowdingYN; }
            set { if (value.Length > 1) { _turnArounndDelayEdOvercrowdingYN = value.Substring(0, 1); } else { _turnArounndDelayEdOvercrowdingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 74, character 806, one wide.
        /// </summary>
        public string TurnArounndDelayEqFailureYN 
        {
            get { return _turnArounndDelayEqFailureYN; }
            set { if (value.Length > 1) { _turnArounndDelayEqFailureYN = value.Substring(0, 1); } else { _turnArounndDelayEqFailureYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 75, character 807, one wide.
        /// </summary>
        public string TurnArounndDelayEqReplenishmentYN 
        {
            get { return _turnArounndDelayEqReplenishmentYN; }
            set { if (value.Length > 1) { _turnArounndDelayEqReplenishmentYN = value.Substring(0, 1); } else { _turnArounndDelayEqReplenishmentYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 76, character 808, one wide.
        /// </summary>
        public string TurnArounndDelayStaffYN 
        {
            get { return _turnArounndDelayStaffYN; }
            set { if (value.Length > 1) { _turnArounndDelayStaffYN = value.Substring(0, 1); } else { _turnArounndDelayStaffYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 77, character 809, one wide.
        /// </summary>
        public string TurnArounndDelayVehFailureYN 
        {
            get { return _turnArounndDelayVehFailureYN; }
            set { if (value.Length > 1) { _turnArounndDelayVehFailureYN = value.Substring(0, 1); } else { _turnArounndDelayVehFailureYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 78, character 810, one wide.
        /// </summary>
        public string TurnArounndDelayNoneYN 
        {
            get { return _turnArounndDelayNoneYN; }
            set { if (value.Length > 1) { _turnArounndDelayNoneYN = value.Substring(0, 1); } else { _turnArounndDelayNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 79, character 811, one wide, closing the run of one-character fields that
        /// began at 761.
        /// </summary>
        public string TurnArounndDelayOtherYN 
        {
            get { return _turnArounndDelayOtherYN; }
            set { if (value.Length > 1) { _turnArounndDelayOtherYN = value.Substring(0, 1); } else { _turnArounndDelayOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 80, characters 812 to 861 (50 wide).
        /// </summary>
        public string EnrouteTime 
        {
            get { return _enrouteTime; }
            set { if (value.Length > 50) { _enrouteTime = value.Substring(0, 50); } else { _enrouteTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 81, characters 862 to 911 (50 wide).
        /// </summary>
        public string CancelledTime 
        {
            get { return _cancelledTime; }
            set { if (value.Length > 50) { _cancelledTime = value.Substring(0, 50); } else { _cancelledTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 82, characters 912 to 961 (50 wide).
        /// </summary>
        public string ArrivedTime 
        {
            get { return _arrivedTime; }
            set { if (value.Length > 50) { _arrivedTime = value.Substring(0, 50); } else { _arrivedTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 83, characters 962 to 1011 (50 wide).
        /// </summary>
        public string ClearedTime 
        {
            get { return _clearedTime; }
            set { if (value.Length > 50) { _clearedTime = value.Substring(0, 50); } else { _clearedTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 84, characters 1012 to 1021 (10 wide), the same width as ModeToScene.
        /// </summary>
        public string ModeFromScene 
        {
            get { return _modeFromScene; }
            set { if (value.Length > 10) { _modeFromScene = value.Substring(0, 10); } else { _modeFromScene = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 85, characters 1022 to 1071 (50 wide).
        /// </summary>
        public string ArrivedAtDestinationTime 
        {
            get { return _arrivedAtDestinationTime; }
            set { if (value.Length > 50) { _arrivedAtDestinationTime = value.Substring(0, 50); } else { _arrivedAtDestinationTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 86, characters 1072 to 1121 (50 wide).
        /// </summary>
        public string InServiceTime 
        {
            get { return _inServiceTime; }
            set { if (value.Length > 50) { _inServiceTime = value.Substring(0, 50); } else { _inServiceTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 87, characters 1122 to 1171 (50 wide), the last of the time strings.
        /// </summary>
        public string InQuartersTime 
        {
            get { return _inQuartersTime; }
            set { if (value.Length > 50) { _inQuartersTime = value.Substring(0, 50); } else { _inQuartersTime = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 88, character 1172, one wide.
        /// </summary>
        public string OtherRespondersYN 
        {
            get { return _otherRespondersYN; }
            set { if (value.Length > 1) { _otherRespondersYN = value.Substring(0, 1); } else { _otherRespondersYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 89, character 1173, one wide; nothing here checks it against
        /// FirstResponderTime or TotalFirstResponders.
        /// </summary>
        public string FirstResponderYN 
        {
            get { return _firstResponderYN; }
            set { if (value.Length > 1) { _firstResponderYN = value.Substring(0, 1); } else { _firstResponderYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 90, characters 1174 to 1193 (20 wide).
        /// </summary>
        public string TotalFirstResponders 
        {
            get { return _totalFirstResponders; }
            set { if (value.Length > 20) { _totalFirstResponders = value.Substring(0, 20); } else { _totalFirstResponders = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 91, characters 1194 to 1203 (10 wide).
        /// </summary>
        public string PrimaryDivert 
        {
            get { return _primaryDivert; }
            set { if (value.Length > 10) { _primaryDivert = value.Substring(0, 10); } else { _primaryDivert = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 92, character 1204, one wide, the first of eight fields at 1204 to 1211.
        /// </summary>
        public string OtherServicesEmsYN 
        {
            get { return _otherServicesEmsYN; }
            set { if (value.Length > 1) { _otherServicesEmsYN = value.Substring(0, 1); } else { _otherServicesEmsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 93, character 1205, one wide.
        /// </summary>
        public string OtherServicesFireYN 
        {
            get { return _otherServicesFireYN; }
            set { if (value.Length > 1) { _otherServicesFireYN = value.Substring(0, 1); } else { _otherServicesFireYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 94, character 1206, one wide.
        /// </summary>
        public string OtherServicesHazMatYN 
        {
            get { return _otherServicesHazMatYN; }
            set { if (value.Length > 1) { _otherServicesHazMatYN = value.Substring(0, 1); } else { _otherServicesHazMatYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 95, character 1207, one wide.
        /// </summary>
        public string OtherServicesLawYN 
        {
            get { return _otherServicesLawYN; }
            set { if (value.Length > 1) { _otherServicesLawYN = value.Substring(0, 1); } else { _otherServicesLawYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 96, character 1208, one wide.
        /// </summary>
        public string OtherServicesOtherHealthYN 
        {
            get { return _otherServicesOtherHealthYN; }
            set { if (value.Length > 1) { _otherServicesOtherHealthYN = value.Substring(0, 1); } else { _otherServicesOtherHealthYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 97, character 1209, one wide.
        /// </summary>
        public string OtherServicesRescueYN 
        {
            get { return _otherServicesRescueYN; }
            set { if (value.Length > 1) { _otherServicesRescueYN = value.Substring(0, 1); } else { _otherServicesRescueYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 98, character 1210, one wide.
        /// </summary>
        public string OtherServicesUtilitiesYN 
        {
            get { return _otherServicesUtilitiesYN; }
            set { if (value.Length > 1) { _otherServicesUtilitiesYN = value.Substring(0, 1); } else { _otherServicesUtilitiesYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 99, character 1211, one wide.
        /// </summary>
        public string OtherServicesOtherYN 
        {
            get { return _otherServicesOtherYN; }
            set { if (value.Length > 1) { _otherServicesOtherYN = value.Substring(0, 1); } else { _otherServicesOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 100, character 1212, one wide.
        /// </summary>
        public string AlsDispatchedYN 
        {
            get { return _alsDispatchedYN; }
            set { if (value.Length > 1) { _alsDispatchedYN = value.Substring(0, 1); } else { _alsDispatchedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 101, character 1213, one wide.
        /// </summary>
        public string BlsWaitedForAlsYN 
        {
            get { return _blsWaitedForAlsYN; }
            set { if (value.Length > 1) { _blsWaitedForAlsYN = value.Substring(0, 1); } else { _blsWaitedForAlsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 102, character 1214, one wide.
        /// </summary>
        public string AlsNotAvailableYN 
        {
            get { return _alsNotAvailableYN; }
            set { if (value.Length > 1) { _alsNotAvailableYN = value.Substring(0, 1); } else { _alsNotAvailableYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 103, character 1215, one wide, the first of four fields at 1215 to 1218.
        /// </summary>
        public string MedevacCalledYN 
        {
            get { return _medevacCalledYN; }
            set { if (value.Length > 1) { _medevacCalledYN = value.Substring(0, 1); } else { _medevacCalledYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 104, character 1216, one wide.
        /// </summary>
        public string MedevacStandByYN 
        {
            get { return _medevacStandByYN; }
            set { if (value.Length > 1) { _medevacStandByYN = value.Substring(0, 1); } else { _medevacStandByYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 105, character 1217, one wide.
        /// </summary>
        public string MedevacCancelledYN 
        {
            get { return _medevacCancelledYN; }
            set { if (value.Length > 1) { _medevacCancelledYN = value.Substring(0, 1); } else { _medevacCancelledYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 106, character 1218, one wide, the last field before the first patient
        /// block.
        /// </summary>
        public string MedevacTransportedYN 
        {
            get { return _medevacTransportedYN; }
            set { if (value.Length > 1) { _medevacTransportedYN = value.Substring(0, 1); } else { _medevacTransportedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 107, characters 1219 to 1268 (50 wide). The first patient block covers
        /// fields 107 to 134 and characters 1219 to 1475, 257 characters in all.
        /// </summary>
        public string Patient1PcrNum 
        {
            get { return _patient1PcrNum; }
            set { if (value.Length > 50) { _patient1PcrNum = value.Substring(0, 50); } else { _patient1PcrNum = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 108, characters 1269 to 1288 (20 wide); stored as text with no numeric
        /// check.
        /// </summary>
        public string Patient1Age 
        {
            get { return _patient1Age; }
            set { if (value.Length > 20) { _patient1Age = value.Substring(0, 20); } else { _patient1Age = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 109, character 1289, one wide. The third patient block has no matching
        /// field, which is why it is one character shorter than the first two.
        /// </summary>
        public string Patient1AnotherYN 
        {
            get { return _patient1AnotherYN; }
            set { if (value.Length > 1) { _patient1AnotherYN = value.Substring(0, 1); } else { _patient1AnotherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 110, characters 1290 to 1299 (10 wide).
        /// </summary>
        public string Patient1AgeUnits 
        {
            get { return _patient1AgeUnits; }
            set { if (value.Length > 10) { _patient1AgeUnits = value.Substring(0, 10); } else { _patient1AgeUnits = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 111, characters 1300 to 1309 (10 wide).
        /// </summary>
        public string Patient1Gender 
        {
            get { return _patient1Gender; }
            set { if (value.Length > 10) { _patient1Gender = value.Substring(0, 10); } else { _patient1Gender = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 112, characters 1310 to 1319 (10 wide).
        /// </summary>
        public string Patient1Race 
        {
            get { return _patient1Race; }
            set { if (value.Length > 10) { _patient1Race = value.Substring(0, 10); } else { _patient1Race = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 113, characters 1320 to 1329 (10 wide).
        /// </summary>
        public string Patient1Ethnicity 
        {
            get { return _patient1Ethnicity; }
            set { if (value.Length > 10) { _patient1Ethnicity = value.Substring(0, 10); } else { _patient1Ethnicity = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 114, characters 1330 to 1379 (50 wide).
        /// </summary>
        public string Patient1Zip 
        {
            get { return _patient1Zip; }
            set { if (value.Length > 50) { _patient1Zip = value.Substring(0, 50); } else { _patient1Zip = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 115, character 1380, one wide, the first of fourteen one-character fields
        /// at 1380 to 1393.
        /// </summary>
        public string Patient1ProtocolsInhalerYN 
        {
            get { return _patient1ProtocolsInhalerYN; }
            set { if (value.Length > 1) { _patient1ProtocolsInhalerYN = value.Substring(0, 1); } else { _patient1ProtocolsInhalerYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 116, character 1381, one wide.
        /// </summary>
        public string Patient1ProtocolsEpiYN 
        {
            get { return _patient1ProtocolsEpiYN; }
            set { if (value.Length > 1) { _patient1ProtocolsEpiYN = value.Substring(0, 1); } else { _patient1ProtocolsEpiYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 117, character 1382, one wide.
        /// </summary>
        public string Patient1ProtocolsNitroYN 
        {
            get { return _patient1ProtocolsNitroYN; }
            set { if (value.Length > 1) { _patient1ProtocolsNitroYN = value.Substring(0, 1); } else { _patient1ProtocolsNitroYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 118, character 1383, one wide.
        /// </summary>
        public string Patient1ProtocolsAirwayYN 
        {
            get { return _patient1ProtocolsAirwayYN; }
            set { if (value.Length > 1) { _patient1ProtocolsAirwayYN = value.Substring(0, 1); } else { _patient1ProtocolsAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 119, character 1384, one wide.
        /// </summary>
        public string Patient1ProtocolsAdvAirwayYN 
        {
            get { return _patient1ProtocolsAdvAirwayYN; }
            set { if (value.Length > 1) { _patient1ProtocolsAdvAirwayYN = value.Substring(0, 1); } else { _patient1ProtocolsAdvAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 120, character 1385, one wide.
        /// </summary>
        public string Patient1ProtocolsSuctioningYN 
        {
            get { return _patient1ProtocolsSuctioningYN; }
            set { if (value.Length > 1) { _patient1ProtocolsSuctioningYN = value.Substring(0, 1); } else { _patient1ProtocolsSuctioningYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 121, character 1386, one wide.
        /// </summary>
        public string Patient1ProtocolsDnrYN 
        {
            get { return _patient1ProtocolsDnrYN; }
            set { if (value.Length > 1) { _patient1ProtocolsDnrYN = value.Substring(0, 1); } else { _patient1ProtocolsDnrYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 122, character 1387, one wide.
        /// </summary>
        public string Patient1ProtocolsBleedingYN 
        {
            get { return _patient1ProtocolsBleedingYN; }
            set { if (value.Length > 1) { _patient1ProtocolsBleedingYN = value.Substring(0, 1); } else { _patient1ProtocolsBleedingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 123, character 1388, one wide.
        /// </summary>
        public string Patient1ProtocolsDeliveryYN 
        {
            get { return _patient1ProtocolsDeliveryYN; }
            set { if (value.Length > 1) { _patient1ProtocolsDeliveryYN = value.Substring(0, 1); } else { _patient1ProtocolsDeliveryYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 124, character 1389, one wide.
        /// </summary>
        public string Patient1ProtocolsSpinalYN 
        {
            get { return _patient1ProtocolsSpinalYN; }
            set { if (value.Length > 1) { _patient1ProtocolsSpinalYN = value.Substring(0, 1); } else { _patient1ProtocolsSpinalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 125, character 1390, one wide.
        /// </summary>
        public string Patient1ProtocolsTractionYN 
        {
            get { return _patient1ProtocolsTractionYN; }
            set { if (value.Length > 1) { _patient1ProtocolsTractionYN = value.Substring(0, 1); } else { _patient1ProtocolsTractionYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 126, character 1391, one wide.
        /// </summary>
        public string Patient1ProtocolsOtherSplintYN 
        {
            get { return _patient1ProtocolsOtherSplintYN; }
            set { if (value.Length > 1) { _patient1ProtocolsOtherSplintYN = value.Substring(0, 1); } else { _patient1ProtocolsOtherSplintYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 127, character 1392, one wide.
        /// </summary>
        public string Patient1ProtocolsOxygenYN 
        {
            get { return _patient1ProtocolsOxygenYN; }
            set { if (value.Length > 1) { _patient1ProtocolsOxygenYN = value.Substring(0, 1); } else { _patient1ProtocolsOxygenYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 128, character 1393, one wide.
        /// </summary>
        public string Patient1ProtocolsOtherYN 
        {
            get { return _patient1ProtocolsOtherYN; }
            set { if (value.Length > 1) { _patient1ProtocolsOtherYN = value.Substring(0, 1); } else { _patient1ProtocolsOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 129, characters 1394 to 1403 (10 wide).
        /// </summary>
        public string Patient1ReportedComplaint 
        {
            get { return _patient1ReportedComplaint; }
            set { if (value.Length > 10) { _patient1ReportedComplaint = value.Substring(0, 10); } else { _patient1ReportedComplaint = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 130, characters 1404 to 1453 (50 wide), five times the width of the 10-wide
        /// field before it.
        /// </summary>
        public string Patient1ReportedComplaintOther 
        {
            get { return _patient1ReportedComplaintOther; }
            set { if (value.Length > 50) { _patient1ReportedComplaintOther = value.Substring(0, 50); } else { _patient1ReportedComplaintOther = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 131, characters 1454 to 1463 (10 wide).
        /// </summary>
        public string Patient1CauseOfInjury 
        {
            get { return _patient1CauseOfInjury; }
            set { if (value.Length > 10) { _patient1CauseOfInjury = value.Substring(0, 10); } else { _patient1CauseOfInjury = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 132, characters 1464 to 1473 (10 wide).
        /// </summary>
        public string Patient1Disposition 
        {
            get { return _patient1Disposition; }
            set { if (value.Length > 10) { _patient1Disposition = value.Substring(0, 10); } else { _patient1Disposition = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 133, character 1474, one wide.
        /// </summary>
        public string Patient1AedYN 
        {
            get { return _patient1AedYN; }
            set { if (value.Length > 1) { _patient1AedYN = value.Substring(0, 1); } else { _patient1AedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 134, character 1475, one wide, the end of the first patient block.
        /// </summary>
        public string Patient1ResuscitatedYN 
        {
            get { return _patient1ResuscitatedYN; }
            set { if (value.Length > 1) { _patient1ResuscitatedYN = value.Substring(0, 1); } else { _patient1ResuscitatedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 135, characters 1476 to 1525 (50 wide). The second patient block repeats
        /// the first field for field, 28 fields and 257 characters (1476 to 1732), each one 257
        /// characters later.
        /// </summary>
        public string Patient2PcrNum 
        {
            get { return _patient2PcrNum; }
            set { if (value.Length > 50) { _patient2PcrNum = value.Substring(0, 50); } else { _patient2PcrNum = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 136, characters 1526 to 1545 (20 wide).
        /// </summary>
        public string Patient2Age 
        {
            get { return _patient2Age; }
            set { if (value.Length > 20) { _patient2Age = value.Substring(0, 20); } else { _patient2Age = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 137, character 1546, one wide.
        /// </summary>
        public string Patient2AnotherYN 
        {
            get { return _patient2AnotherYN; }
            set { if (value.Length > 1) { _patient2AnotherYN = value.Substring(0, 1); } else { _patient2AnotherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 138, characters 1547 to 1556 (10 wide).
        /// </summary>
        public string Patient2AgeUnits 
        {
            get { return _patient2AgeUnits; }
            set { if (value.Length > 10) { _patient2AgeUnits = value.Substring(0, 10); } else { _patient2AgeUnits = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 139, characters 1557 to 1566 (10 wide).
        /// </summary>
        public string Patient2Gender 
        {
            get { return _patient2Gender; }
            set { if (value.Length > 10) { _patient2Gender = value.Substring(0, 10); } else { _patient2Gender = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 140, characters 1567 to 1576 (10 wide).
        /// </summary>
        public string Patient2Race 
        {
            get { return _patient2Race; }
            set { if (value.Length > 10) { _patient2Race = value.Substring(0, 10); } else { _patient2Race = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 141, characters 1577 to 1586 (10 wide).
        /// </summary>
        public string Patient2Ethnicity 
        {
            get { return _patient2Ethnicity; }
            set { if (value.Length > 10) { _patient2Ethnicity = value.Substring(0, 10); } else { _patient2Ethnicity = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 142, characters 1587 to 1636 (50 wide).
        /// </summary>
        public string Patient2Zip 
        {
            get { return _patient2Zip; }
            set { if (value.Length > 50) { _patient2Zip = value.Substring(0, 50); } else { _patient2Zip = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 143, character 1637, one wide, the first of fourteen fields at 1637 to
        /// 1650.
        /// </summary>
        public string Patient2ProtocolsInhalerYN 
        {
            get { return _patient2ProtocolsInhalerYN; }
            set { if (value.Length > 1) { _patient2ProtocolsInhalerYN = value.Substring(0, 1); } else { _patient2ProtocolsInhalerYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 144, character 1638, one wide.
        /// </summary>
        public string Patient2ProtocolsEpiYN 
        {
            get { return _patient2ProtocolsEpiYN; }
            set { if (value.Length > 1) { _patient2ProtocolsEpiYN = value.Substring(0, 1); } else { _patient2ProtocolsEpiYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 145, character 1639, one wide.
        /// </summary>
        public string Patient2ProtocolsNitroYN 
        {
            get { return _patient2ProtocolsNitroYN; }
            set { if (value.Length > 1) { _patient2ProtocolsNitroYN = value.Substring(0, 1); } else { _patient2ProtocolsNitroYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 146, character 1640, one wide.
        /// </summary>
        public string Patient2ProtocolsAirwayYN 
        {
            get { return _patient2ProtocolsAirwayYN; }
            set { if (value.Length > 1) { _patient2ProtocolsAirwayYN = value.Substring(0, 1); } else { _patient2ProtocolsAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 147, character 1641, one wide.
        /// </summary>
        public string Patient2ProtocolsAdvAirwayYN 
        {
            get { return _patient2ProtocolsAdvAirwayYN; }
            set { if (value.Length > 1) { _patient2ProtocolsAdvAirwayYN = value.Substring(0, 1); } else { _patient2ProtocolsAdvAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 148, character 1642, one wide.
        /// </summary>
        public string Patient2ProtocolsSuctioningYN 
        {
            get { return _patient2ProtocolsSuctioningYN; }
            set { if (value.Length > 1) { _patient2ProtocolsSuctioningYN = value.Substring(0, 1); } else { _patient2ProtocolsSuctioningYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 149, character 1643, one wide.
        /// </summary>
        public string Patient2ProtocolsDnrYN 
        {
            get { return _patient2ProtocolsDnrYN; }
            set { if (value.Length > 1) { _patient2ProtocolsDnrYN = value.Substring(0, 1); } else { _patient2ProtocolsDnrYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 150, character 1644, one wide.
        /// </summary>
        public string Patient2ProtocolsBleedingYN 
        {
            get { return _patient2ProtocolsBleedingYN; }
            set { if (value.Length > 1) { _patient2ProtocolsBleedingYN = value.Substring(0, 1); } else { _patient2ProtocolsBleedingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 151, character 1645, one wide.
        /// </summary>
        public string Patient2ProtocolsDeliveryYN 
        {
            get { return _patient2ProtocolsDeliveryYN; }
            set { if (value.Length > 1) { _patient2ProtocolsDeliveryYN = value.Substring(0, 1); } else { _patient2ProtocolsDeliveryYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 152, character 1646, one wide.
        /// </summary>
        public string Patient2ProtocolsSpinalYN 
        {
            get { return _patient2ProtocolsSpinalYN; }
            set { if (value.Length > 1) { _patient2ProtocolsSpinalYN = value.Substring(0, 1); } else { _patient2ProtocolsSpinalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 153, character 1647, one wide.
        /// </summary>
        public string Patient2ProtocolsTractionYN 
        {
            get { return _patient2ProtocolsTractionYN; }
            set { if (value.Length > 1) { _patient2ProtocolsTractionYN = value.Substring(0, 1); } else { _patient2ProtocolsTractionYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 154, character 1648, one wide.
        /// </summary>
        public string Patient2ProtocolsOtherSplintYN 
        {
            get { return _patient2ProtocolsOtherSplintYN; }
            set { if (value.Length > 1) { _patient2ProtocolsOtherSplintYN = value.Substring(0, 1); } else { _patient2ProtocolsOtherSplintYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 155, character 1649, one wide.
        /// </summary>
        public string Patient2ProtocolsOxygenYN 
        {
            get { return _patient2ProtocolsOxygenYN; }
            set { if (value.Length > 1) { _patient2ProtocolsOxygenYN = value.Substring(0, 1); } else { _patient2ProtocolsOxygenYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 156, character 1650, one wide.
        /// </summary>
        public string Patient2ProtocolsOtherYN 
        {
            get { return _patient2ProtocolsOtherYN; }
            set { if (value.Length > 1) { _patient2ProtocolsOtherYN = value.Substring(0, 1); } else { _patient2ProtocolsOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 157, characters 1651 to 1660 (10 wide).
        /// </summary>
        public string Patient2ReportedComplaint 
        {
            get { return _patient2ReportedComplaint; }
            set { if (value.Length > 10) { _patient2ReportedComplaint = value.Substring(0, 10); } else { _patient2ReportedComplaint = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 158, characters 1661 to 1710 (50 wide).
        /// </summary>
        public string Patient2ReportedComplaintOther 
        {
            get { return _patient2ReportedComplaintOther; }
            set { if (value.Length > 50) { _patient2ReportedComplaintOther = value.Substring(0, 50); } else { _patient2ReportedComplaintOther = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 159, characters 1711 to 1720 (10 wide).
        /// </summary>
        public string Patient2CauseOfInjury 
        {
            get { return _patient2CauseOfInjury; }
            set { if (value.Length > 10) { _patient2CauseOfInjury = value.Substring(0, 10); } else { _patient2CauseOfInjury = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 160, characters 1721 to 1730 (10 wide).
        /// </summary>
        public string Patient2Disposition 
        {
            get { return _patient2Disposition; }
            set { if (value.Length > 10) { _patient2Disposition = value.Substring(0, 10); } else { _patient2Disposition = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 161, character 1731, one wide.
        /// </summary>
        public string Patient2AedYN 
        {
            get { return _patient2AedYN; }
            set { if (value.Length > 1) { _patient2AedYN = value.Substring(0, 1); } else { _patient2AedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 162, character 1732, one wide, the end of the second patient block.
        /// </summary>
        public string Patient2ResuscitatedYN 
        {
            get { return _patient2ResuscitatedYN; }
            set { if (value.Length > 1) { _patient2ResuscitatedYN = value.Substring(0, 1); } else { _patient2ResuscitatedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 163, characters 1733 to 1782 (50 wide). The third patient block has 27
        /// fields and 256 characters (1733 to 1988), because it lacks the one-character field that
        /// follows the age in the other two.
        /// </summary>
        public string Patient3PcrNum 
        {
            get { return _patient3PcrNum; }
            set { if (value.Length > 50) { _patient3PcrNum = value.Substring(0, 50); } else { _patient3PcrNum = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 164, characters 1783 to 1802 (20 wide).
        /// </summary>
        public string Patient3Age 
        {
            get { return _patient3Age; }
            set { if (value.Length > 20) { _patient3Age = value.Substring(0, 20); } else { _patient3Age = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 165, characters 1803 to 1812 (10 wide). It directly follows the age field
        /// here, at index 165 rather than the index 166 the pattern of the other blocks would give.
        /// </summary>
        public string Patient3AgeUnits 
        {
            get { return _patient3AgeUnits; }
            set { if (value.Length > 10) { _patient3AgeUnits = value.Substring(0, 10); } else { _patient3AgeUnits = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 166, characters 1813 to 1822 (10 wide).
        /// </summary>
        public string Patient3Gender 
        {
            get { return _patient3Gender; }
            set { if (value.Length > 10) { _patient3Gender = value.Substring(0, 10); } else { _patient3Gender = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 167, characters 1823 to 1832 (10 wide).
        /// </summary>
        public string Patient3Race 
        {
            get { return _patient3Race; }
            set { if (value.Length > 10) { _patient3Race = value.Substring(0, 10); } else { _patient3Race = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 168, characters 1833 to 1842 (10 wide).
        /// </summary>
        public string Patient3Ethnicity 
        {
            get { return _patient3Ethnicity; }
            set { if (value.Length > 10) { _patient3Ethnicity = value.Substring(0, 10); } else { _patient3Ethnicity = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 169, characters 1843 to 1892 (50 wide).
        /// </summary>
        public string Patient3Zip 
        {
            get { return _patient3Zip; }
            set { if (value.Length > 50) { _patient3Zip = value.Substring(0, 50); } else { _patient3Zip = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 170, character 1893, one wide, the first of fourteen fields at 1893 to
        /// 1906.
        /// </summary>
        public string Patient3ProtocolsInhalerYN 
        {
            get { return _patient3ProtocolsInhalerYN; }
            set { if (value.Length > 1) { _patient3ProtocolsInhalerYN = value.Substring(0, 1); } else { _patient3ProtocolsInhalerYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 171, character 1894, one wide.
        /// </summary>
        public string Patient3ProtocolsEpiYN 
        {
            get { return _patient3ProtocolsEpiYN; }
            set { if (value.Length > 1) { _patient3ProtocolsEpiYN = value.Substring(0, 1); } else { _patient3ProtocolsEpiYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 172, character 1895, one wide.
        /// </summary>
        public string Patient3ProtocolsNitroYN 
        {
            get { return _patient3ProtocolsNitroYN; }
            set { if (value.Length > 1) { _patient3ProtocolsNitroYN = value.Substring(0, 1); } else { _patient3ProtocolsNitroYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 173, character 1896, one wide.
        /// </summary>
        public string Patient3ProtocolsAirwayYN 
        {
            get { return _patient3ProtocolsAirwayYN; }
            set { if (value.Length > 1) { _patient3ProtocolsAirwayYN = value.Substring(0, 1); } else { _patient3ProtocolsAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 174, character 1897, one wide.
        /// </summary>
        public string Patient3ProtocolsAdvAirwayYN 
        {
            get { return _patient3ProtocolsAdvAirwayYN; }
            set { if (value.Length > 1) { _patient3ProtocolsAdvAirwayYN = value.Substring(0, 1); } else { _patient3ProtocolsAdvAirwayYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 175, character 1898, one wide.
        /// </summary>
        public string Patient3ProtocolsSuctioningYN 
        {
            get { return _patient3ProtocolsSuctioningYN; }
            set { if (value.Length > 1) { _patient3ProtocolsSuctioningYN = value.Substring(0, 1); } else { _patient3ProtocolsSuctioningYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 176, character 1899, one wide.
        /// </summary>
        public string Patient3ProtocolsDnrYN 
        {
            get { return _patient3ProtocolsDnrYN; }
            set { if (value.Length > 1) { _patient3ProtocolsDnrYN = value.Substring(0, 1); } else { _patient3ProtocolsDnrYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 177, character 1900, one wide.
        /// </summary>
        public string Patient3ProtocolsBleedingYN 
        {
            get { return _patient3ProtocolsBleedingYN; }
            set { if (value.Length > 1) { _patient3ProtocolsBleedingYN = value.Substring(0, 1); } else { _patient3ProtocolsBleedingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 178, character 1901, one wide.
        /// </summary>
        public string Patient3ProtocolsDeliveryYN 
        {
            get { return _patient3ProtocolsDeliveryYN; }
            set { if (value.Length > 1) { _patient3ProtocolsDeliveryYN = value.Substring(0, 1); } else { _patient3ProtocolsDeliveryYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 179, character 1902, one wide.
        /// </summary>
        public string Patient3ProtocolsSpinalYN 
        {
            get { return _patient3ProtocolsSpinalYN; }
            set { if (value.Length > 1) { _patient3ProtocolsSpinalYN = value.Substring(0, 1); } else { _patient3ProtocolsSpinalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 180, character 1903, one wide.
        /// </summary>
        public string Patient3ProtocolsTractionYN 
        {
            get { return _patient3ProtocolsTractionYN; }
            set { if (value.Length > 1) { _patient3ProtocolsTractionYN = value.Substring(0, 1); } else { _patient3ProtocolsTractionYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 181, character 1904, one wide.
        /// </summary>
        public string Patient3ProtocolsOtherSplintYN 
        {
            get { return _patient3ProtocolsOtherSplintYN; }
            set { if (value.Length > 1) { _patient3ProtocolsOtherSplintYN = value.Substring(0, 1); } else { _patient3ProtocolsOtherSplintYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 182, character 1905, one wide.
        /// </summary>
        public string Patient3ProtocolsOxygenYN 
        {
            get { return _patient3ProtocolsOxygenYN; }
            set { if (value.Length > 1) { _patient3ProtocolsOxygenYN = value.Substring(0, 1); } else { _patient3ProtocolsOxygenYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 183, character 1906, one wide.
        /// </summary>
        public string Patient3ProtocolsOtherYN 
        {
            get { return _patient3ProtocolsOtherYN; }
            set { if (value.Length > 1) { _patient3ProtocolsOtherYN = value.Substring(0, 1); } else { _patient3ProtocolsOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 184, characters 1907 to 1916 (10 wide).
        /// </summary>
        public string Patient3ReportedComplaint 
        {
            get { return _patient3ReportedComplaint; }
            set { if (value.Length > 10) { _patient3ReportedComplaint = value.Substring(0, 10); } else { _patient3ReportedComplaint = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 185, characters 1917 to 1966 (50 wide).
        /// </summary>
        public string Patient3ReportedComplaintOther 
        {
            get { return _patient3ReportedComplaintOther; }
            set { if (value.Length > 50) { _patient3ReportedComplaintOther = value.Substring(0, 50); } else { _patient3ReportedComplaintOther = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 186, characters 1967 to 1976 (10 wide).
        /// </summary>
        public string Patient3CauseOfInjury 
        {
            get { return _patient3CauseOfInjury; }
            set { if (value.Length > 10) { _patient3CauseOfInjury = value.Substring(0, 10); } else { _patient3CauseOfInjury = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 187, characters 1977 to 1986 (10 wide).
        /// </summary>
        public string Patient3Disposition 
        {
            get { return _patient3Disposition; }
            set { if (value.Length > 10) { _patient3Disposition = value.Substring(0, 10); } else { _patient3Disposition = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 188, character 1987, one wide.
        /// </summary>
        public string Patient3AedYN 
        {
            get { return _patient3AedYN; }
            set { if (value.Length > 1) { _patient3AedYN = value.Substring(0, 1); } else { _patient3AedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 189, character 1988, one wide, the end of the third patient block.
        /// </summary>
        public string Patient3ResuscitatedYN 
        {
            get { return _patient3ResuscitatedYN; }
            set { if (value.Length > 1) { _patient3ResuscitatedYN = value.Substring(0, 1); } else { _patient3ResuscitatedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 190, characters 1989 to 2008 (20 wide).
        /// </summary>
        public string TotalPatientsAtScene 
        {
            get { return _totalPatientsAtScene; }
            set { if (value.Length > 20) { _totalPatientsAtScene = value.Substring(0, 20); } else { _totalPatientsAtScene = GetAutoTrimmedField(value, 20); } }
        }
        
        /// <summary>
        /// Record field 191, characters 2009 to 2018 (10 wide).
        /// </summary>
        public string SceneLocationType 
        {
            get { return _sceneLocationType; }
            set { if (value.Length > 10) { _sceneLocationType = value.Substring(0, 10); } else { _sceneLocationType = GetAutoTrimmedField(value, 10); } }
        }
        
        /// <summary>
        /// Record field 192, characters 2019 to 2068 (50 wide).
        /// </summary>
        public string SceneZip 
        {
            get { return _sceneZip; }
            set { if (value.Length > 50) { _sceneZip = value.Substring(0, 50); } else { _sceneZip = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 193, character 2069, one wide.
        /// </summary>
        public string MassCasualtyYN 
        {
            get { return _massCasualtyYN; }
            set { if (value.Length > 1) { _massCasualtyYN = value.Substring(0, 1); } else { _massCasualtyYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 194, character 2070, one wide, the first of eighteen fields at 2070 to
        /// 2087.
        /// </summary>
        public string DisasterBiologicYN 
        {
            get { return _disasterBiologicYN; }
            set { if (value.Length > 1) { _disasterBiologicYN = value.Substring(0, 1); } else { _disasterBiologicYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 195, character 2071, one wide.
        /// </summary>
        public string DisasterBuildingYN 
        {
            get { return _disasterBuildingYN; }
            set { if (value.Length > 1) { _disasterBuildingYN = value.Substring(0, 1); } else { _disasterBuildingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 196, character 2072, one wide.
        /// </summary>
        public string DisasterChemicalYN 
        {
            get { return _disasterChemicalYN; }
            set { if (value.Length > 1) { _disasterChemicalYN = value.Substring(0, 1); } else { _disasterChemicalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 197, character 2073, one wide.
        /// </summary>
        public string DisasterExplosiveYN 
        {
            get { return _disasterExplosiveYN; }
            set { if (value.Length > 1) { _disasterExplosiveYN = value.Substring(0, 1); } else { _disasterExplosiveYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 198, character 2074, one wide.
        /// </summary>
        public string DisasterFireYN 
        {
            get { return _disasterFireYN; }
            set { if (value.Length > 1) { _disasterFireYN = value.Substring(0, 1); } else { _disasterFireYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 199, character 2075, one wide.
        /// </summary>
        public string DisasterHostageYN 
        {
            get { return _disasterHostageYN; }
            set { if (value.Length > 1) { _disasterHostageYN = value.Substring(0, 1); } else { _disasterHostageYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 200, character 2076, one wide.
        /// </summary>
        public string DisasterMassGatheringYN 
        {
            get { return _disasterMassGatheringYN; }
            set { if (value.Length > 1) { _disasterMassGatheringYN = value.Substring(0, 1); } else { _disasterMassGatheringYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 201, character 2077, one wide.
        /// </summary>
        public string DisasterNuclearYN 
        {
            get { return _disasterNuclearYN; }
            set { if (value.Length > 1) { _disasterNuclearYN = value.Substring(0, 1); } else { _disasterNuclearYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 202, character 2078, one wide.
        /// </summary>
        public string DisasterRadioactiveYN 
        {
            get { return _disasterRadioactiveYN; }
            set { if (value.Length > 1) { _disasterRadioactiveYN = value.Substring(0, 1); } else { _disasterRadioactiveYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 203, character 2079, one wide.
        /// </summary>
        public string DisasterSecondaryYN 
        {
            get { return _disasterSecondaryYN; }
            set { if (value.Length > 1) { _disasterSecondaryYN = value.Substring(0, 1); } else { _disasterSecondaryYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 204, character 2080, one wide.
        /// </summary>
        public string DisasterShootingYN 
        {
            get { return _disasterShootingYN; }
            set { if (value.Length > 1) { _disasterShootingYN = value.Substring(0, 1); } else { _disasterShootingYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 205, character 2081, one wide.
        /// </summary>
        public string DisasterVehicularYN 
        {
            get { return _disasterVehicularYN; }
            set { if (value.Length > 1) { _disasterVehicularYN = value.Substring(0, 1); } else { _disasterVehicularYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 206, character 2082, one wide.
        /// </summary>
        public string DisasterWeatherYN 
        {
            get { return _disasterWeatherYN; }
            set { if (value.Length > 1) { _disasterWeatherYN = value.Substring(0, 1); } else { _disasterWeatherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 207, character 2083, one wide.
        /// </summary>
        public string DisasterFloodYN 
        {
            get { return _disasterFloodYN; }
            set { if (value.Length > 1) { _disasterFloodYN = value.Substring(0, 1); } else { _disasterFloodYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 208, character 2084, one wide.
        /// </summary>
        public string DisasterNotAvailableYN 
        {
            get { return _disasterNotAvailableYN; }
            set { if (value.Length > 1) { _disasterNotAvailableYN = value.Substring(0, 1); } else { _disasterNotAvailableYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 209, character 2085, one wide.
        /// </summary>
        public string DisasterNotKnownYN 
        {
            get { return _disasterNotKnownYN; }
            set { if (value.Length > 1) { _disasterNotKnownYN = value.Substring(0, 1); } else { _disasterNotKnownYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 210, character 2086, one wide; nothing here keeps it consistent with the
        /// other flags in this group.
        /// </summary>
        public string DisasterNotApplicableYN 
        {
            get { return _disasterNotApplicableYN; }
            set { if (value.Length > 1) { _disasterNotApplicableYN = value.Substring(0, 1); } else { _disasterNotApplicableYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 211, character 2087, one wide.
        /// </summary>
        public string DisasterOtherYN 
        {
            get { return _disasterOtherYN; }
            set { if (value.Length > 1) { _disasterOtherYN = value.Substring(0, 1); } else { _disasterOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 212, character 2088, one wide.
        /// </summary>
        public string UnprotectedExposureYN 
        {
            get { return _unprotectedExposureYN; }
            set { if (value.Length > 1) { _unprotectedExposureYN = value.Substring(0, 1); } else { _unprotectedExposureYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 213, character 2089, one wide, the first of eleven fields at 2089 to 2099.
        /// </summary>
        public string ExposureBrokenSkinYN 
        {
            get { return _exposureBrokenSkinYN; }
            set { if (value.Length > 1) { _exposureBrokenSkinYN = value.Substring(0, 1); } else { _exposureBrokenSkinYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 214, character 2090, one wide.
        /// </summary>
        public string ExposureIntactSkinYN 
        {
            get { return _exposureIntactSkinYN; }
            set { if (value.Length > 1) { _exposureIntactSkinYN = value.Substring(0, 1); } else { _exposureIntactSkinYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 215, character 2091, one wide.
        /// </summary>
        public string ExposureEyeYN 
        {
            get { return _exposureEyeYN; }
            set { if (value.Length > 1) { _exposureEyeYN = value.Substring(0, 1); } else { _exposureEyeYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 216, character 2092, one wide.
        /// </summary>
        public string ExposureMucosalYN 
        {
            get { return _exposureMucosalYN; }
            set { if (value.Length > 1) { _exposureMucosalYN = value.Substring(0, 1); } else { _exposureMucosalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 217, character 2093, one wide.
        /// </summary>
        public string ExposureInhalationYN 
        {
            get { return _exposureInhalationYN; }
            set { if (value.Length > 1) { _exposureInhalationYN = value.Substring(0, 1); } else { _exposureInhalationYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 218, character 2094, one wide.
        /// </summary>
        public string ExposureNeedleFluidYN 
        {
            get { return _exposureNeedleFluidYN; }
            set { if (value.Length > 1) { _exposureNeedleFluidYN = value.Substring(0, 1); } else { _exposureNeedleFluidYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 219, character 2095, one wide.
        /// </summary>
        public string ExposureNeedleYN 
        {
            get { return _exposureNeedleYN; }
            set { if (value.Length > 1) { _exposureNeedleYN = value.Substring(0, 1); } else { _exposureNeedleYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 220, character 2096, one wide.
        /// </summary>
        public string ExposureOtherPhysicalYN 
        {
            get { return _exposureOtherPhysicalYN; }
            set { if (value.Length > 1) { _exposureOtherPhysicalYN = value.Substring(0, 1); } else { _exposureOtherPhysicalYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 221, character 2097, one wide.
        /// </summary>
        public string ExposureDeathYN 
        {
            get { return _exposureDeathYN; }
            set { if (value.Length > 1) { _exposureDeathYN = value.Substring(0, 1); } else { _exposureDeathYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 222, character 2098, one wide.
        /// </summary>
        public string ExposureNoneYN 
        {
            get { return _exposureNoneYN; }
            set { if (value.Length > 1) { _exposureNoneYN = value.Substring(0, 1); } else { _exposureNoneYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 223, character 2099, one wide.
        /// </summary>
        public string ExposureOtherYN 
        {
            get { return _exposureOtherYN; }
            set { if (value.Length > 1) { _exposureOtherYN = value.Substring(0, 1); } else { _exposureOtherYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 224, character 2100, one wide.
        /// </summary>
        public string ReportableConditionsYN 
        {
            get { return _reportableConditionsYN; }
            set { if (value.Length > 1) { _reportableConditionsYN = value.Substring(0, 1); } else { _reportableConditionsYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 225, character 2101, one wide.
        /// </summary>
        public string ReviewRequestedYN 
        {
            get { return _reviewRequestedYN; }
            set { if (value.Length > 1) { _reviewRequestedYN = value.Substring(0, 1); } else { _reviewRequestedYN = GetAutoTrimmedField(value, 1); } }
        }
        
        /// <summary>
        /// Record field 226, characters 2102 to 2151 (50 wide), the last fixed field; its end (2102
        /// + 50) sets the fixed part's length of 2152.
        /// </summary>
        public string ReviewerName 
        {
            get { return _reviewerName; }
            set { if (value.Length > 50) { _reviewerName = value.Substring(0, 50); } else { _reviewerName = GetAutoTrimmedField(value, 50); } }
        }
        
        /// <summary>
        /// Record field 227, from character 2152 to the end of tRecBuffer. Unlike every other
        /// property, its setter stores the value unchanged, with no cut, trim or pad; tRecBuffer
        /// appends it as is and reads it back as the whole rest of the string.
        /// </summary>
        public string VarPortion 
        {
            get { return _varPortion; }
            set { _varPortion = value;  }
        }
        

        #endregion DataObject Properties with Getters and Setters

        #region DataObject Private fields
        /// <summary>
        /// Every backing field starts as an empty string without passing through a setter, so a new
        /// instance holds "" in each field even with AutoTrimFields off, until a property or
        /// tRecBuffer is assigned.
        /// </summary>
        private string _iD = string.Empty;
        private string _token = string.Empty;
        private string _dateStamp = string.Empty;
        private string _squadID = string.Empty;
        private string _reportingName = string.Empty;
        private string _incidentNum = string.Empty;
        private string _rigNum = string.Empty;
        private string _infoSourceName = string.Empty;
        private string _totalCrewMembers = string.Empty;
        private string _totalEmts = string.Empty;
        private string _primaryRole = string.Empty;
        private string _unitCallSign = string.Empty;
        private string _dispatchOdometer = string.Empty;
        private string _inServiceOdometer = string.Empty;
        private string _cancelledYN = string.Empty;
        private string _mutualAidYN = string.Empty;
        private string _sceneMuniCode = string.Empty;
        private string _standByYN = string.Empty;
        private string _destinationFacilityNum = string.Empty;
        private string _destinationZip = string.Empty;
        private string _destinationReason = string.Empty;
        private string _destinationType = string.Empty;
        private string _totalPatientsTransported = string.Empty;
        private string _callDate = string.Empty;
        private string _modeToScene = string.Empty;
        private string _psapTime = string.Empty;
        private string _dispatchTime = string.Empty;
        private string _transferredTime = string.Empty;
        private string _firstResponderTime = string.Empty;
        private string _delayTypesDispatchYN = string.Empty;
        private string _delayTypesSceneYN = string.Empty;
        private string _delayTypesTransportYN = string.Empty;
        private string _delayTypesTurnAroundYN = string.Empty;
        private string _delayTypesNoneYN = string.Empty;
        private string _dispatchDelayCallerYN = string.Empty;
        private string _dispatchDelayCallVolumeYN = string.Empty;
        private string _dispatchDelayLanguageYN = string.Empty;
        private string _dispatchDelayLocationYN = string.Empty;
        private string _dispatchDelayNoUnitsYN = string.Empty;
        private string _dispatchDelaySafetyYN = string.Empty;
        private string _dispatchDelayTechnicalYN = string.Empty;
        private string _dispatchDelayNoneYN = string.Empty;
        private string _sceneDelayCrowdYN = string.Empty;
        private string _sceneDelayDirectionsYN = string.Empty;
        private string _sceneDelayDistanceYN = string.Empty;
        private string _sceneDelayDiversionYN = string.Empty;
        private string _sceneDelayExtricationYN = string.Empty;
        private string _sceneDelayHazMatYN = string.Empty;
        private string _sceneDelayLanguageYN = string.Empty;
        private string _sceneDelaySafetyYN = string.Empty;
        private string _sceneDelayStaffYN = string.Empty;
        private string _sceneDelayTrafficYN = string.Empty;
        private string _sceneDelayCrashYN = string.Empty;
        private string _sceneDelayVehFailureYN = string.Empty;
        private string _sceneDelayWeatherYN = string.Empty;
        private string _sceneDelayNoneYN = string.Empty;
        private string _sceneDelayOtherYN = string.Empty;
        private string _transportDelayCrowdYN = string.Empty;
        private string _transportDelayDirectionsYN = string.Empty;
        private string _transportDelayDistanceYN = string.Empty;
        private string _transportDelayDiversionYN = string.Empty;
        private string _transportDelayHazMatYN = string.Empty;
        private string _transportDelaySafetyYN = string.Empty;
        private string _transportDelayStaffYN = string.Empty;
        private string _transportDelayTrafficYN = string.Empty;
        private string _transportDelayCrashYN = string.Empty;
        private string _transportDelayVehFailureYN = string.Empty;
        private string _transportDelayWeatherYN = string.Empty;
        private string _transportDelayNoneYN = string.Empty;
        private string _transportDelayOtherYN = string.Empty;
        private string _turnArounndDelayCleanUpYN = string.Empty;
        private string _turnArounndDelayDecontaminationYN = string.Empty;
        private string _turnArounndDelayDocumentationYN = string.Empty;
        private string _turnArounndDelayEdOvercrowdingYN = string.Empty;
        private string _turnArounndDelayEqFailureYN = string.Empty;
        private string _turnArounndDelayEqReplenishmentYN = string.Empty;
        private string _turnArounndDelayStaffYN = string.Empty;
        private string _turnArounndDelayVehFailureYN = string.Empty;
        private string _turnArounndDelayNoneYN = string.Empty;
        private string _turnArounndDelayOtherYN = string.Empty;
        private string _enrouteTime = string.Empty;
        private string _cancelledTime = string.Empty;
        private string _arrivedTime = string.Empty;
        private string _clearedTime = string.Empty;
        private string _modeFromScene = string.Empty;
        private string _arrivedAtDestinationTime = string.Empty;
        private string _inServiceTime = string.Empty;
        private string _inQuartersTime = string.Empty;
        private string _otherRespondersYN = string.Empty;
        private string _firstResponderYN = string.Empty;
        private string _totalFirstResponders = string.Empty;
        private string _primaryDivert = string.Empty;
        private string _otherServicesEmsYN = string.Empty;
        private string _otherServicesFireYN = string.Empty;
        private string _otherServicesHazMatYN = string.Empty;
        private string _otherServicesLawYN = string.Empty;
        private string _otherServicesOtherHealthYN = string.Empty;
        private string _otherServicesRescueYN = string.Empty;
        private string _otherServicesUtilitiesYN = string.Empty;
        private string _otherServicesOtherYN = string.Empty;
        private string _alsDispatchedYN = string.Empty;
        private string _blsWaitedForAlsYN = string.Empty;
        private string _alsNotAvailableYN = string.Empty;
        private string _medevacCalledYN = string.Empty;
        private string _medevacStandByYN = string.Empty;
        private string _medevacCancelledYN = string.Empty;
        private string _medevacTransportedYN = string.Empty;
        private string _patient1PcrNum = string.Empty;
        private string _patient1Age = string.Empty;
        private string _patient1AnotherYN = string.Empty;
        private string _patient1AgeUnits = string.Empty;
        private string _patient1Gender = string.Empty;
        private string _patient1Race = string.Empty;
        private string _patient1Ethnicity = string.Empty;
        private string _patient1Zip = string.Empty;
        private string _patient1ProtocolsInhalerYN = string.Empty;
        private string _patient1ProtocolsEpiYN = string.Empty;
        private string _patient1ProtocolsNitroYN = string.Empty;
        private string _patient1ProtocolsAirwayYN = string.Empty;
        private string _patient1ProtocolsAdvAirwayYN = string.Empty;
        private string _patient1ProtocolsSuctioningYN = string.Empty;
        private string _patient1ProtocolsDnrYN = string.Empty;
        private string _patient1ProtocolsBleedingYN = string.Empty;
        private string _patient1ProtocolsDeliveryYN = string.Empty;
        private string _patient1ProtocolsSpinalYN = string.Empty;
        private string _patient1ProtocolsTractionYN = string.Empty;
        private string _patient1ProtocolsOtherSplintYN = string.Empty;
        private string _patient1ProtocolsOxygenYN = string.Empty;
        private string _patient1ProtocolsOtherYN = string.Empty;
        private string _patient1ReportedComplaint = string.Empty;
        private string _patient1ReportedComplaintOther = string.Empty;
        private string _patient1CauseOfInjury = string.Empty;
        private string _patient1Disposition = string.Empty;
        private string _patient1AedYN = string.Empty;
        private string _patient1ResuscitatedYN = string.Empty;
        private string _patient2PcrNum = string.Empty;
        private string _patient2Age = string.Empty;
        private string _patient2AnotherYN = string.Empty;
        private string _patient2AgeUnits = string.Empty;
        private string _patient2Gender = string.Empty;
        private string _patient2Race = string.Empty;
        private string _patient2Ethnicity = string.Empty;
        private string _patient2Zip = string.Empty;
        private string _patient2ProtocolsInhalerYN = string.Empty;
        private string _patient2ProtocolsEpiYN = string.Empty;
        private string _patient2ProtocolsNitroYN = string.Empty;
        private string _patient2ProtocolsAirwayYN = string.Empty;
        private string _patient2ProtocolsAdvAirwayYN = string.Empty;
        private string _patient2ProtocolsSuctioningYN = string.Empty;
        private string _patient2ProtocolsDnrYN = string.Empty;
        private string _patient2ProtocolsBleedingYN = string.Empty;
        private string _patient2ProtocolsDeliveryYN = string.Empty;
        private string _patient2ProtocolsSpinalYN = string.Empty;
        private string _patient2ProtocolsTractionYN = string.Empty;
        private string _patient2ProtocolsOtherSplintYN = string.Empty;
        private string _patient2ProtocolsOxygenYN = string.Empty;
        private string _patient2ProtocolsOtherYN = string.Empty;
        private string _patient2ReportedComplaint = string.Empty;
        private string _patient2ReportedComplaintOther = string.Empty;
        private string _patient2CauseOfInjury = string.Empty;
        private string _patient2Disposition = string.Empty;
        private string _patient2AedYN = string.Empty;
        private string _patient2ResuscitatedYN = string.Empty;
        private string _patient3PcrNum = string.Empty;
        private string _patient3Age = string.Empty;
        private string _patient3AgeUnits = string.Empty;
        private string _patient3Gender = string.Empty;
        private string _patient3Race = string.Empty;
        private string _patient3Ethnicity = string.Empty;
        private string _patient3Zip = string.Empty;
        private string _patient3ProtocolsInhalerYN = string.Empty;
        private string _patient3ProtocolsEpiYN = string.Empty;
        private string _patient3ProtocolsNitroYN = string.Empty;
        private string _patient3ProtocolsAirwayYN = string.Empty;
        private string _patient3ProtocolsAdvAirwayYN = string.Empty;
        private string _patient3ProtocolsSuctioningYN = string.Empty;
        private string _patient3ProtocolsDnrYN = string.Empty;
        private string _patient3ProtocolsBleedingYN = string.Empty;
        private string _patient3ProtocolsDeliveryYN = string.Empty;
        private string _patient3ProtocolsSpinalYN = string.Empty;
        private string _patient3ProtocolsTractionYN = string.Empty;
        private string _patient3ProtocolsOtherSplintYN = string.Empty;
        private string _patient3ProtocolsOxygenYN = string.Empty;
        private string _patient3ProtocolsOtherYN = string.Empty;
        private string _patient3ReportedComplaint = string.Empty;
        private string _patient3ReportedComplaintOther = string.Empty;
        private string _patient3CauseOfInjury = string.Empty;
        private string _patient3Disposition = string.Empty;
        private string _patient3AedYN = string.Empty;
        private string _patient3ResuscitatedYN = string.Empty;
        private string _totalPatientsAtScene = string.Empty;
        private string _sceneLocationType = string.Empty;
        private string _sceneZip = string.Empty;
        private string _massCasualtyYN = string.Empty;
        private string _disasterBiologicYN = string.Empty;
        private string _disasterBuildingYN = string.Empty;
        private string _disasterChemicalYN = string.Empty;
        private string _disasterExplosiveYN = string.Empty;
        private string _disasterFireYN = string.Empty;
        private string _disasterHostageYN = string.Empty;
        private string _disasterMassGatheringYN = string.Empty;
        private string _disasterNuclearYN = string.Empty;
        private string _disasterRadioactiveYN = string.Empty;
        private string _disasterSecondaryYN = string.Empty;
        private string _disasterShootingYN = string.Empty;
        private string _disasterVehicularYN = string.Empty;
        private string _disasterWeatherYN = string.Empty;
        private string _disasterFloodYN = string.Empty;
        private string _disasterNotAvailableYN = string.Empty;
        private string _disasterNotKnownYN = string.Empty;
        private string _disasterNotApplicableYN = string.Empty;
        private string _disasterOtherYN = string.Empty;
        private string _unprotectedExposureYN = string.Empty;
        private string _exposureBrokenSkinYN = string.Empty;
        private string _exposureIntactSkinYN = string.Empty;
        private string _exposureEyeYN = string.Empty;
        private string _exposureMucosalYN = string.Empty;
        private string _exposureInhalationYN = string.Empty;
        private string _exposureNeedleFluidYN = string.Empty;
        private string _exposureNeedleYN = string.Empty;
        private string _exposureOtherPhysicalYN = string.Empty;
        private string _exposureDeathYN = string.Empty;
        private string _exposureNoneYN = string.Empty;
        private string _exposureOtherYN = string.Empty;
        private string _reportableConditionsYN = string.Empty;
        private string _reviewRequestedYN = string.Empty;
        private string _reviewerName = string.Empty;
        /// <summary>
        /// The only backing field whose setter applies no width limit.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion

        /// <summary>
        /// EFSnapNjsfactsString - Constructor
        /// </summary>
        public EFSnapNjsfactsString()
        {
        }

        /// <summary>
        /// Sets the disposed flag through Dispose(bool) and tells the garbage collector not to run
        /// a finalizer for this instance; the instance holds only strings, so nothing else is
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }

        // public methods

        public string tFieldName(short fieldNumber)
        {
            // Returns the property name of a data field based on its 0-based ordinal position.
            switch (fieldNumber)
            {
                // Index-to-name table. Each name equals the property that tGetFieldValue and
                // tSetFieldValue use for the same index, and tRecBuffer relies on index 227
                // returning "VarPortion".
                case 0: return "ID";
                case 1: return "Token";
                case 2: return "DateStamp";
                case 3: return "SquadID";
                case 4: return "ReportingName";
                case 5: return "IncidentNum";
                case 6: return "RigNum";
                case 7: return "InfoSourceName";
                case 8: return "TotalCrewMembers";
                case 9: return "TotalEmts";
                case 10: return "PrimaryRole";
                case 11: return "UnitCallSign";
                case 12: return "DispatchOdometer";
                case 13: return "InServiceOdometer";
                case 14: return "CancelledYN";
                case 15: return "MutualAidYN";
                case 16: return "SceneMuniCode";
                case 17: return "StandByYN";
                case 18: return "DestinationFacilityNum";
                case 19: return "DestinationZip";
                case 20: return "DestinationReason";
                case 21: return "DestinationType";
                case 22: return "TotalPatientsTransported";
                case 23: return "CallDate";
                case 24: return "ModeToScene";
                case 25: return "PsapTime";
                case 26: return "DispatchTime";
                case 27: return "TransferredTime";
                case 28: return "FirstResponderTime";
                case 29: return "DelayTypesDispatchYN";
                case 30: return "DelayTypesSceneYN";
                case 31: return "DelayTypesTransportYN";
                case 32: return "DelayTypesTurnAroundYN";
                case 33: return "DelayTypesNoneYN";
                case 34: return "DispatchDelayCallerYN";
                case 35: return "DispatchDelayCallVolumeYN";
                case 36: return "DispatchDelayLanguageYN";
                case 37: return "DispatchDelayLocationYN";
                case 38: return "DispatchDelayNoUnitsYN";
                case 39: return "DispatchDelaySafetyYN";
                case 40: return "DispatchDelayTechnicalYN";
                case 41: return "DispatchDelayNoneYN";
                case 42: return "SceneDelayCrowdYN";
                case 43: return "SceneDelayDirectionsYN";
                case 44: return "SceneDelayDistanceYN";
                case 45: return "SceneDelayDiversionYN";
                case 46: return "SceneDelayExtricationYN";
                case 47: return "SceneDelayHazMatYN";
                case 48: return "SceneDelayLanguageYN";
                case 49: return "SceneDelaySafetyYN";
                case 50: return "SceneDelayStaffYN";
                case 51: return "SceneDelayTrafficYN";
                case 52: return "SceneDelayCrashYN";
                case 53: return "SceneDelayVehFailureYN";
                case 54: return "SceneDelayWeatherYN";
                case 55: return "SceneDelayNoneYN";
                case 56: return "SceneDelayOtherYN";
                case 57: return "TransportDelayCrowdYN";
                case 58: return "TransportDelayDirectionsYN";
                case 59: return "TransportDelayDistanceYN";
                case 60: return "TransportDelayDiversionYN";
                case 61: return "TransportDelayHazMatYN";
                case 62: return "TransportDelaySafetyYN";
                case 63: return "TransportDelayStaffYN";
                case 64: return "TransportDelayTrafficYN";
                case 65: return "TransportDelayCrashYN";
                case 66: return "TransportDelayVehFailureYN";
                case 67: return "TransportDelayWeatherYN";
                case 68: return "TransportDelayNoneYN";
                case 69: return "TransportDelayOtherYN";
                case 70: return "TurnArounndDelayCleanUpYN";
                case 71: return "TurnArounndDelayDecontaminationYN";
                case 72: return "TurnArounndDelayDocumentationYN";
                case 73: return "TurnArounndDelayEdOvercrowdingYN";
                case 74: return "TurnArounndDelayEqFailureYN";
                case 75: return "TurnArounndDelayEqReplenishmentYN";
                case 76: return "TurnArounndDelayStaffYN";
                case 77: return "TurnArounndDelayVehFailureYN";
                case 78: return "TurnArounndDelayNoneYN";
                case 79: return "TurnArounndDelayOtherYN";
                case 80: return "EnrouteTime";
                case 81: return "CancelledTime";
                case 82: return "ArrivedTime";
                case 83: return "ClearedTime";
                case 84: return "ModeFromScene";
                case 85: return "ArrivedAtDestinationTime";
                case 86: return "InServiceTime";
                case 87: return "InQuartersTime";
                case 88: return "OtherRespondersYN";
                case 89: return "FirstResponderYN";
                case 90: return "TotalFirstResponders";
                case 91: return "PrimaryDivert";
                case 92: return "OtherServicesEmsYN";
                case 93: return "OtherServicesFireYN";
                case 94: return "OtherServicesHazMatYN";
                case 95: return "OtherServicesLawYN";
                case 96: return "OtherServicesOtherHealthYN";
                case 97: return "OtherServicesRescueYN";
                case 98: return "OtherServicesUtilitiesYN";
                case 99: return "OtherServicesOtherYN";
                case 100: return "AlsDispatchedYN";
                case 101: return "BlsWaitedForAlsYN";
                case 102: return "AlsNotAvailableYN";
                case 103: return "MedevacCalledYN";
                case 104: return "MedevacStandByYN";
                case 105: return "MedevacCancelledYN";
                case 106: return "MedevacTransportedYN";
                case 107: return "Patient1PcrNum";
                case 108: return "Patient1Age";
                case 109: return "Patient1AnotherYN";
                case 110: return "Patient1AgeUnits";
                case 111: return "Patient1Gender";
                case 112: return "Patient1Race";
                case 113: return "Patient1Ethnicity";
                case 114: return "Patient1Zip";
                case 115: return "Patient1ProtocolsInhalerYN";
                case 116: return "Patient1ProtocolsEpiYN";
                case 117: return "Patient1ProtocolsNitroYN";
                case 118: return "Patient1ProtocolsAirwayYN";
                case 119: return "Patient1ProtocolsAdvAirwayYN";
                case 120: return "Patient1ProtocolsSuctioningYN";
                case 121: return "Patient1ProtocolsDnrYN";
                case 122: return "Patient1ProtocolsBleedingYN";
                case 123: return "Patient1ProtocolsDeliveryYN";
                case 124: return "Patient1ProtocolsSpinalYN";
                case 125: return "Patient1ProtocolsTractionYN";
                case 126: return "Patient1ProtocolsOtherSplintYN";
                case 127: return "Patient1ProtocolsOxygenYN";
                case 128: return "Patient1ProtocolsOtherYN";
                case 129: return "Patient1ReportedComplaint";
                case 130: return "Patient1ReportedComplaintOther";
                case 131: return "Patient1CauseOfInjury";
                case 132: return "Patient1Disposition";
                case 133: return "Patient1AedYN";
                case 134: return "Patient1ResuscitatedYN";
                case 135: return "Patient2PcrNum";
                case 136: return "Patient2Age";
                case 137: return "Patient2AnotherYN";
                case 138: return "Patient2AgeUnits";
                case 139: return "Patient2Gender";
                case 140: return "Patient2Race";
                case 141: return "Patient2Ethnicity";
                case 142: return "Patient2Zip";
                case 143: return "Patient2ProtocolsInhalerYN";
                case 144: return "Patient2ProtocolsEpiYN";
                case 145: return "Patient2ProtocolsNitroYN";
                case 146: return "Patient2ProtocolsAirwayYN";
                case 147: return "Patient2ProtocolsAdvAirwayYN";
                case 148: return "Patient2ProtocolsSuctioningYN";
                case 149: return "Patient2ProtocolsDnrYN";
                case 150: return "Patient2ProtocolsBleedingYN";
                case 151: return "Patient2ProtocolsDeliveryYN";
                case 152: return "Patient2ProtocolsSpinalYN";
                case 153: return "Patient2ProtocolsTractionYN";
                case 154: return "Patient2ProtocolsOtherSplintYN";
                case 155: return "Patient2ProtocolsOxygenYN";
                case 156: return "Patient2ProtocolsOtherYN";
                case 157: return "Patient2ReportedComplaint";
                case 158: return "Patient2ReportedComplaintOther";
                case 159: return "Patient2CauseOfInjury";
                case 160: return "Patient2Disposition";
                case 161: return "Patient2AedYN";
                case 162: return "Patient2ResuscitatedYN";
                case 163: return "Patient3PcrNum";
                case 164: return "Patient3Age";
                case 165: return "Patient3AgeUnits";
                case 166: return "Patient3Gender";
                case 167: return "Patient3Race";
                case 168: return "Patient3Ethnicity";
                case 169: return "Patient3Zip";
                case 170: return "Patient3ProtocolsInhalerYN";
                case 171: return "Patient3ProtocolsEpiYN";
                case 172: return "Patient3ProtocolsNitroYN";
                case 173: return "Patient3ProtocolsAirwayYN";
                case 174: return "Patient3ProtocolsAdvAirwayYN";
                case 175: return "Patient3ProtocolsSuctioningYN";
                case 176: return "Patient3ProtocolsDnrYN";
                case 177: return "Patient3ProtocolsBleedingYN";
                case 178: return "Patient3ProtocolsDeliveryYN";
                case 179: return "Patient3ProtocolsSpinalYN";
                case 180: return "Patient3ProtocolsTractionYN";
                case 181: return "Patient3ProtocolsOtherSplintYN";
                case 182: return "Patient3ProtocolsOxygenYN";
                case 183: return "Patient3ProtocolsOtherYN";
                case 184: return "Patient3ReportedComplaint";
                case 185: return "Patient3ReportedComplaintOther";
                case 186: return "Patient3CauseOfInjury";
                case 187: return "Patient3Disposition";
                case 188: return "Patient3AedYN";
                case 189: return "Patient3ResuscitatedYN";
                case 190: return "TotalPatientsAtScene";
                case 191: return "SceneLocationType";
                case 192: return "SceneZip";
                case 193: return "MassCasualtyYN";
                case 194: return "DisasterBiologicYN";
                case 195: return "DisasterBuildingYN";
                case 196: return "DisasterChemicalYN";
                case 197: return "DisasterExplosiveYN";
                case 198: return "DisasterFireYN";
                case 199: return "DisasterHostageYN";
                case 200: return "DisasterMassGatheringYN";
                case 201: return "DisasterNuclearYN";
                case 202: return "DisasterRadioactiveYN";
                case 203: return "DisasterSecondaryYN";
                case 204: return "DisasterShootingYN";
                case 205: return "DisasterVehicularYN";
                case 206: return "DisasterWeatherYN";
                case 207: return "DisasterFloodYN";
                case 208: return "DisasterNotAvailableYN";
                case 209: return "DisasterNotKnownYN";
                case 210: return "DisasterNotApplicableYN";
                case 211: return "DisasterOtherYN";
                case 212: return "UnprotectedExposureYN";
                case 213: return "ExposureBrokenSkinYN";
                case 214: return "ExposureIntactSkinYN";
                case 215: return "ExposureEyeYN";
                case 216: return "ExposureMucosalYN";
                case 217: return "ExposureInhalationYN";
                case 218: return "ExposureNeedleFluidYN";
                case 219: return "ExposureNeedleYN";
                case 220: return "ExposureOtherPhysicalYN";
                case 221: return "ExposureDeathYN";
                case 222: return "ExposureNoneYN";
                case 223: return "ExposureOtherYN";
                case 224: return "ReportableConditionsYN";
                case 225: return "ReviewRequestedYN";
                case 226: return "ReviewerName";
                // tRecBuffer recognizes the variable tail only by this name; renamed, it would be
                // padded to its tFieldLength of 14232 on output and read as a fixed field on
                // input.
                case 227: return "VarPortion";
                // Any index outside 0 to 227 returns an empty string instead of throwing.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The string switch compares ordinally, so "id" or " ID" returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Returns the 0-based ordinal position of a property name, or -1 if it doesn't exist.
            switch (fieldName)
            {
                case "ID": return 0;
                case "Token": return 1;
                case "DateStamp": return 2;
                case "SquadID": return 3;
                case "ReportingName": return 4;
                case "IncidentNum": return 5;
                case "RigNum": return 6;
                case "InfoSourceName": return 7;
                case "TotalCrewMembers": return 8;
                case "TotalEmts": return 9;
                case "PrimaryRole": return 10;
                case "UnitCallSign": return 11;
                case "DispatchOdometer": return 12;
                case "InServiceOdometer": return 13;
                case "CancelledYN": return 14;
                case "MutualAidYN": return 15;
                case "SceneMuniCode": return 16;
                case "StandByYN": return 17;
                case "DestinationFacilityNum": return 18;
                case "DestinationZip": return 19;
                case "DestinationReason": return 20;
                case "DestinationType": return 21;
                case "TotalPatientsTransported": return 22;
                case "CallDate": return 23;
                case "ModeToScene": return 24;
                case "PsapTime": return 25;
                case "DispatchTime": return 26;
                case "TransferredTime": return 27;
                case "FirstResponderTime": return 28;
                case "DelayTypesDispatchYN": return 29;
                case "DelayTypesSceneYN": return 30;
                case "DelayTypesTransportYN": return 31;
                case "DelayTypesTurnAroundYN": return 32;
                case "DelayTypesNoneYN": return 33;
                case "DispatchDelayCallerYN": return 34;
                case "DispatchDelayCallVolumeYN": return 35;
                case "DispatchDelayLanguageYN": return 36;
                case "DispatchDelayLocationYN": return 37;
                case "DispatchDelayNoUnitsYN": return 38;
                case "DispatchDelaySafetyYN": return 39;
                case "DispatchDelayTechnicalYN": return 40;
                case "DispatchDelayNoneYN": return 41;
                case "SceneDelayCrowdYN": return 42;
                case "SceneDelayDirectionsYN": return 43;
                case "SceneDelayDistanceYN": return 44;
                case "SceneDelayDiversionYN": return 45;
                case "SceneDelayExtricationYN": return 46;
                case "SceneDelayHazMatYN": return 47;
                case "SceneDelayLanguageYN": return 48;
                case "SceneDelaySafetyYN": return 49;
                case "SceneDelayStaffYN": return 50;
                case "SceneDelayTrafficYN": return 51;
                case "SceneDelayCrashYN": return 52;
                case "SceneDelayVehFailureYN": return 53;
                case "SceneDelayWeatherYN": return 54;
                case "SceneDelayNoneYN": return 55;
                case "SceneDelayOtherYN": return 56;
                case "TransportDelayCrowdYN": return 57;
                case "TransportDelayDirectionsYN": return 58;
                case "TransportDelayDistanceYN": return 59;
                case "TransportDelayDiversionYN": return 60;
                case "TransportDelayHazMatYN": return 61;
                case "TransportDelaySafetyYN": return 62;
                case "TransportDelayStaffYN": return 63;
                case "TransportDelayTrafficYN": return 64;
                case "TransportDelayCrashYN": return 65;
                case "TransportDelayVehFailureYN": return 66;
                case "TransportDelayWeatherYN": return 67;
                case "TransportDelayNoneYN": return 68;
                case "TransportDelayOtherYN": return 69;
                case "TurnArounndDelayCleanUpYN": return 70;
                case "TurnArounndDelayDecontaminationYN": return 71;
                case "TurnArounndDelayDocumentationYN": return 72;
                case "TurnArounndDelayEdOvercrowdingYN": return 73;
                case "TurnArounndDelayEqFailureYN": return 74;
                case "TurnArounndDelayEqReplenishmentYN": return 75;
                case "TurnArounndDelayStaffYN": return 76;
                case "TurnArounndDelayVehFailureYN": return 77;
                case "TurnArounndDelayNoneYN": return 78;
                case "TurnArounndDelayOtherYN": return 79;
                case "EnrouteTime": return 80;
                case "CancelledTime": return 81;
                case "ArrivedTime": return 82;
                case "ClearedTime": return 83;
                case "ModeFromScene": return 84;
                case "ArrivedAtDestinationTime": return 85;
                case "InServiceTime": return 86;
                case "InQuartersTime": return 87;
                case "OtherRespondersYN": return 88;
                case "FirstResponderYN": return 89;
                case "TotalFirstResponders": return 90;
                case "PrimaryDivert": return 91;
                case "OtherServicesEmsYN": return 92;
                case "OtherServicesFireYN": return 93;
                case "OtherServicesHazMatYN": return 94;
                case "OtherServicesLawYN": return 95;
                case "OtherServicesOtherHealthYN": return 96;
                case "OtherServicesRescueYN": return 97;
                case "OtherServicesUtilitiesYN": return 98;
                case "OtherServicesOtherYN": return 99;
                case "AlsDispatchedYN": return 100;
                case "BlsWaitedForAlsYN": return 101;
                case "AlsNotAvailableYN": return 102;
                case "MedevacCalledYN": return 103;
                case "MedevacStandByYN": return 104;
                case "MedevacCancelledYN": return 105;
                case "MedevacTransportedYN": return 106;
                case "Patient1PcrNum": return 107;
                case "Patient1Age": return 108;
                case "Patient1AnotherYN": return 109;
                case "Patient1AgeUnits": return 110;
                case "Patient1Gender": return 111;
                case "Patient1Race": return 112;
                case "Patient1Ethnicity": return 113;
                case "Patient1Zip": return 114;
                case "Patient1ProtocolsInhalerYN": return 115;
                case "Patient1ProtocolsEpiYN": return 116;
                case "Patient1ProtocolsNitroYN": return 117;
                case "Patient1ProtocolsAirwayYN": return 118;
                case "Patient1ProtocolsAdvAirwayYN": return 119;
                case "Patient1ProtocolsSuctioningYN": return 120;
                case "Patient1ProtocolsDnrYN": return 121;
                case "Patient1ProtocolsBleedingYN": return 122;
                case "Patient1ProtocolsDeliveryYN": return 123;
                case "Patient1ProtocolsSpinalYN": return 124;
                case "Patient1ProtocolsTractionYN": return 125;
                case "Patient1ProtocolsOtherSplintYN": return 126;
                case "Patient1ProtocolsOxygenYN": return 127;
                case "Patient1ProtocolsOtherYN": return 128;
                case "Patient1ReportedComplaint": return 129;
                case "Patient1ReportedComplaintOther": return 130;
                case "Patient1CauseOfInjury": return 131;
                case "Patient1Disposition": return 132;
                case "Patient1AedYN": return 133;
                case "Patient1ResuscitatedYN": return 134;
                case "Patient2PcrNum": return 135;
                case "Patient2Age": return 136;
                case "Patient2AnotherYN": return 137;
                case "Patient2AgeUnits": return 138;
                case "Patient2Gender": return 139;
                case "Patient2Race": return 140;
                case "Patient2Ethnicity": return 141;
                case "Patient2Zip": return 142;
                case "Patient2ProtocolsInhalerYN": return 143;
                case "Patient2ProtocolsEpiYN": return 144;
                case "Patient2ProtocolsNitroYN": return 145;
                case "Patient2ProtocolsAirwayYN": return 146;
                case "Patient2ProtocolsAdvAirwayYN": return 147;
                case "Patient2ProtocolsSuctioningYN": return 148;
                case "Patient2ProtocolsDnrYN": return 149;
                case "Patient2ProtocolsBleedingYN": return 150;
                case "Patient2ProtocolsDeliveryYN": return 151;
                case "Patient2ProtocolsSpinalYN": return 152;
                case "Patient2ProtocolsTractionYN": return 153;
                case "Patient2ProtocolsOtherSplintYN": return 154;
                case "Patient2ProtocolsOxygenYN": return 155;
                case "Patient2ProtocolsOtherYN": return 156;
                case "Patient2ReportedComplaint": return 157;
                case "Patient2ReportedComplaintOther": return 158;
                case "Patient2CauseOfInjury": return 159;
                case "Patient2Disposition": return 160;
                case "Patient2AedYN": return 161;
                case "Patient2ResuscitatedYN": return 162;
                case "Patient3PcrNum": return 163;
                case "Patient3Age": return 164;
                case "Patient3AgeUnits": return 165;
                case "Patient3Gender": return 166;
                case "Patient3Race": return 167;
                case "Patient3Ethnicity": return 168;
                case "Patient3Zip": return 169;
                case "Patient3ProtocolsInhalerYN": return 170;
                case "Patient3ProtocolsEpiYN": return 171;
                case "Patient3ProtocolsNitroYN": return 172;
                case "Patient3ProtocolsAirwayYN": return 173;
                case "Patient3ProtocolsAdvAirwayYN": return 174;
                case "Patient3ProtocolsSuctioningYN": return 175;
                case "Patient3ProtocolsDnrYN": return 176;
                case "Patient3ProtocolsBleedingYN": return 177;
                case "Patient3ProtocolsDeliveryYN": return 178;
                case "Patient3ProtocolsSpinalYN": return 179;
                case "Patient3ProtocolsTractionYN": return 180;
                case "Patient3ProtocolsOtherSplintYN": return 181;
                case "Patient3ProtocolsOxygenYN": return 182;
                case "Patient3ProtocolsOtherYN": return 183;
                case "Patient3ReportedComplaint": return 184;
                case "Patient3ReportedComplaintOther": return 185;
                case "Patient3CauseOfInjury": return 186;
                case "Patient3Disposition": return 187;
                case "Patient3AedYN": return 188;
                case "Patient3ResuscitatedYN": return 189;
                case "TotalPatientsAtScene": return 190;
                case "SceneLocationType": return 191;
                case "SceneZip": return 192;
                case "MassCasualtyYN": return 193;
                case "DisasterBiologicYN": return 194;
                case "DisasterBuildingYN": return 195;
                case "DisasterChemicalYN": return 196;
                case "DisasterExplosiveYN": return 197;
                case "DisasterFireYN": return 198;
                case "DisasterHostageYN": return 199;
                case "DisasterMassGatheringYN": return 200;
                case "DisasterNuclearYN": return 201;
                case "DisasterRadioactiveYN": return 202;
                case "DisasterSecondaryYN": return 203;
                case "DisasterShootingYN": return 204;
                case "DisasterVehicularYN": return 205;
                case "DisasterWeatherYN": return 206;
                case "DisasterFloodYN": return 207;
                case "DisasterNotAvailableYN": return 208;
                case "DisasterNotKnownYN": return 209;
                case "DisasterNotApplicableYN": return 210;
                case "DisasterOtherYN": return 211;
                case "UnprotectedExposureYN": return 212;
                case "ExposureBrokenSkinYN": return 213;
                case "ExposureIntactSkinYN": return 214;
                case "ExposureEyeYN": return 215;
                case "ExposureMucosalYN": return 216;
                case "ExposureInhalationYN": return 217;
                case "ExposureNeedleFluidYN": return 218;
                case "ExposureNeedleYN": return 219;
                case "ExposureOtherPhysicalYN": return 220;
                case "ExposureDeathYN": return 221;
                case "ExposureNoneYN": return 222;
                case "ExposureOtherYN": return 223;
                case "ReportableConditionsYN": return 224;
                case "ReviewRequestedYN": return 225;
                case "ReviewerName": return 226;
                case "VarPortion": return 227;
                // For an unknown name; passed on, tGetFieldValue returns an empty string for it
                // and tSetFieldValue ignores it.
                default: return -1;
            }
        }

        /// <summary>
        /// 0-based offset of each field in the string tRecBuffer produces. Every entry equals the
        /// previous start plus the previous tFieldLength, for example SquadID at 3 with width 15
        /// puts ReportingName at 18. tRecBuffer does not read this table, so an added or resized
        /// field must be reflected here by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Returns the 0-based starting position of a data field based on its 0-based ordinal position.
            switch (fieldNumber)            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 3;
                // The jump from 3 to 18 is SquadID's width of 15.
                case 4: return 18;
                case 5: return 58;
                case 6: return 108;
                case 7: return 158;
                case 8: return 208;
                case 9: return 228;
                case 10: return 248;
                case 11: return 258;
                case 12: return 308;
                case 13: return 328;
                case 14: return 348;
                case 15: return 349;
                case 16: return 350;
                case 17: return 400;
                case 18: return 401;
                case 19: return 411;
                case 20: return 461;
                case 21: return 471;
                case 22: return 481;
                case 23: return 501;
                case 24: return 551;
                case 25: return 561;
                case 26: return 611;
                case 27: return 661;
                case 28: return 711;
                case 29: return 761;
                case 30: return 762;
                case 31: return 763;
                case 32: return 764;
                case 33: return 765;
                case 34: return 766;
                case 35: return 767;
                case 36: return 768;
                case 37: return 769;
                case 38: return 770;
                case 39: return 771;
                case 40: return 772;
                case 41: return 773;
                case 42: return 774;
                case 43: return 775;
                case 44: return 776;
                case 45: return 777;
                case 46: return 778;
                case 47: return 779;
                case 48: return 780;
                case 49: return 781;
                case 50: return 782;
                case 51: return 783;
                case 52: return 784;
                case 53: return 785;
                case 54: return 786;
                case 55: return 787;
                case 56: return 788;
                case 57: return 789;
                case 58: return 790;
                case 59: return 791;
                case 60: return 792;
                case 61: return 793;
                case 62: return 794;
                case 63: return 795;
                case 64: return 796;
                case 65: return 797;
                case 66: return 798;
                case 67: return 799;
                case 68: return 800;
                case 69: return 801;
                case 70: return 802;
                case 71: return 803;
                case 72: return 804;
                case 73: return 805;
                case 74: return 806;
                case 75: return 807;
                case 76: return 808;
                case 77: return 809;
                case 78: return 810;
                case 79: return 811;
                case 80: return 812;
                case 81: return 862;
                case 82: return 912;
                case 83: return 962;
                case 84: return 1012;
                case 85: return 1022;
                case 86: return 1072;
                case 87: return 1122;
                case 88: return 1172;
                case 89: return 1173;
                case 90: return 1174;
                case 91: return 1194;
                case 92: return 1204;
                case 93: return 1205;
                case 94: return 1206;
                case 95: return 1207;
                case 96: return 1208;
                case 97: return 1209;
                case 98: return 1210;
                case 99: return 1211;
                case 100: return 1212;
                case 101: return 1213;
                case 102: return 1214;
                case 103: return 1215;
                case 104: return 1216;
                case 105: return 1217;
                case 106: return 1218;
                case 107: return 1219;
                case 108: return 1269;
                case 109: return 1289;
                case 110: return 1290;
                case 111: return 1300;
                case 112: return 1310;
                case 113: return 1320;
                case 114: return 1330;
                case 115: return 1380;
                case 116: return 1381;
                case 117: return 1382;
                case 118: return 1383;
                case 119: return 1384;
                case 120: return 1385;
                case 121: return 1386;
                case 122: return 1387;
                case 123: return 1388;
                case 124: return 1389;
                case 125: return 1390;
                case 126: return 1391;
                case 127: return 1392;
                case 128: return 1393;
                case 129: return 1394;
                case 130: return 1404;
                case 131: return 1454;
                case 132: return 1464;
                case 133: return 1474;
                case 134: return 1475;
                case 135: return 1476;
                case 136: return 1526;
                case 137: return 1546;
                case 138: return 1547;
                case 139: return 1557;
                case 140: return 1567;
                case 141: return 1577;
                case 142: return 1587;
                case 143: return 1637;
                case 144: return 1638;
                case 145: return 1639;
                case 146: return 1640;
                case 147: return 1641;
                case 148: return 1642;
                case 149: return 1643;
                case 150: return 1644;
                case 151: return 1645;
                case 152: return 1646;
                case 153: return 1647;
                case 154: return 1648;
                case 155: return 1649;
                case 156: return 1650;
                case 157: return 1651;
                case 158: return 1661;
                case 159: return 1711;
                case 160: return 1721;
                case 161: return 1731;
                case 162: return 1732;
                case 163: return 1733;
                case 164: return 1783;
                case 165: return 1803;
                case 166: return 1813;
                case 167: return 1823;
                case 168: return 1833;
                case 169: return 1843;
                case 170: return 1893;
                case 171: return 1894;
                case 172: return 1895;
                case 173: return 1896;
                case 174: return 1897;
                case 175: return 1898;
                case 176: return 1899;
                case 177: return 1900;
                case 178: return 1901;
                case 179: return 1902;
                case 180: return 1903;
                case 181: return 1904;
                case 182: return 1905;
                case 183: return 1906;
                case 184: return 1907;
                case 185: return 1917;
                case 186: return 1967;
                case 187: return 1977;
                case 188: return 1987;
                case 189: return 1988;
                case 190: return 1989;
                case 191: return 2009;
                case 192: return 2019;
                case 193: return 2069;
                case 194: return 2070;
                case 195: return 2071;
                case 196: return 2072;
                case 197: return 2073;
                case 198: return 2074;
                case 199: return 2075;
                case 200: return 2076;
                case 201: return 2077;
                case 202: return 2078;
                case 203: return 2079;
                case 204: return 2080;
                case 205: return 2081;
                case 206: return 2082;
                case 207: return 2083;
                case 208: return 2084;
                case 209: return 2085;
                case 210: return 2086;
                case 211: return 2087;
                case 212: return 2088;
                case 213: return 2089;
                case 214: return 2090;
                case 215: return 2091;
                case 216: return 2092;
                case 217: return 2093;
                case 218: return 2094;
                case 219: return 2095;
                case 220: return 2096;
                case 221: return 2097;
                case 222: return 2098;
                case 223: return 2099;
                case 224: return 2100;
                case 225: return 2101;
                case 226: return 2102;
                // VarPortion starts where the fixed part ends, the same value as
                // _fixedRecordLength.
                case 227: return 2152;
                // Unknown indices return 0, the same as index 0, so this value alone does not
                // reveal a bad index.
                default: return 0;
            }
        }

        /// <summary>
        /// Width used both to pad a field when tRecBuffer is read and to cut it when tRecBuffer is
        /// assigned. Each value matches the limit in the matching property setter: 1, 10, 15, 20,
        /// 40 or 50.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Returns the length of a data field based on its 0-based ordinal position.
            switch (fieldNumber)            {
                case 0: return 1;
                case 1: return 1;
                case 2: return 1;
                // 15 for SquadID, matching the Substring(0, 15) in its setter.
                case 3: return 15;
                case 4: return 40;
                case 5: return 50;
                case 6: return 50;
                case 7: return 50;
                case 8: return 20;
                case 9: return 20;
                case 10: return 10;
                case 11: return 50;
                case 12: return 20;
                case 13: return 20;
                case 14: return 1;
                case 15: return 1;
                case 16: return 50;
                case 17: return 1;
                case 18: return 10;
                case 19: return 50;
                case 20: return 10;
                case 21: return 10;
                case 22: return 20;
                case 23: return 50;
                case 24: return 10;
                case 25: return 50;
                case 26: return 50;
                case 27: return 50;
                case 28: return 50;
                case 29: return 1;
                case 30: return 1;
                case 31: return 1;
                case 32: return 1;
                case 33: return 1;
                case 34: return 1;
                case 35: return 1;
                case 36: return 1;
                case 37: return 1;
                case 38: return 1;
                case 39: return 1;
                case 40: return 1;
                case 41: return 1;
                case 42: return 1;
                case 43: return 1;
                case 44: return 1;
                case 45: return 1;
                case 46: return 1;
                case 47: return 1;
                case 48: return 1;
                case 49: return 1;
                case 50: return 1;
                case 51: return 1;
                case 52: return 1;
                case 53: return 1;
                case 54: return 1;
                case 55: return 1;
                case 56: return 1;
                case 57: return 1;
                case 58: return 1;
                case 59: return 1;
                case 60: return 1;
                case 61: return 1;
                case 62: return 1;
                case 63: return 1;
                case 64: return 1;
                case 65: return 1;
                case 66: return 1;
                case 67: return 1;
                case 68: return 1;
                case 69: return 1;
                case 70: return 1;
                case 71: return 1;
                case 72: return 1;
                case 73: return 1;
                case 74: return 1;
                case 75: return 1;
                case 76: return 1;
                case 77: return 1;
                case 78: return 1;
                case 79: return 1;
                case 80: return 50;
                case 81: return 50;
                case 82: return 50;
                case 83: return 50;
                case 84: return 10;
                case 85: return 50;
                case 86: return 50;
                case 87: return 50;
                case 88: return 1;
                case 89: return 1;
                case 90: return 20;
                case 91: return 10;
                case 92: return 1;
                case 93: return 1;
                case 94: return 1;
                case 95: return 1;
                case 96: return 1;
                case 97: return 1;
                case 98: return 1;
                case 99: return 1;
                case 100: return 1;
                case 101: return 1;
                case 102: return 1;
                case 103: return 1;
                case 104: return 1;
                case 105: return 1;
                case 106: return 1;
                case 107: return 50;
                case 108: return 20;
                case 109: return 1;
                case 110: return 10;
                case 111: return 10;
                case 112: return 10;
                case 113: return 10;
                case 114: return 50;
                case 115: return 1;
                case 116: return 1;
                case 117: return 1;
                case 118: return 1;
                case 119: return 1;
                case 120: return 1;
                case 121: return 1;
                case 122: return 1;
                case 123: return 1;
                case 124: return 1;
                case 125: return 1;
                case 126: return 1;
                case 127: return 1;
                case 128: return 1;
                case 129: return 10;
                case 130: return 50;
                case 131: return 10;
                case 132: return 10;
                case 133: return 1;
                case 134: return 1;
                case 135: return 50;
                case 136: return 20;
                case 137: return 1;
                case 138: return 10;
                case 139: return 10;
                case 140: return 10;
                case 141: return 10;
                case 142: return 50;
                case 143: return 1;
                case 144: return 1;
                case 145: return 1;
                case 146: return 1;
                case 147: return 1;
                case 148: return 1;
                case 149: return 1;
                case 150: return 1;
                case 151: return 1;
                case 152: return 1;
                case 153: return 1;
                case 154: return 1;
                case 155: return 1;
                case 156: return 1;
                case 157: return 10;
                case 158: return 50;
                case 159: return 10;
                case 160: return 10;
                case 161: return 1;
                case 162: return 1;
                case 163: return 50;
                case 164: return 20;
                case 165: return 10;
                case 166: return 10;
                case 167: return 10;
                case 168: return 10;
                case 169: return 50;
                case 170: return 1;
                case 171: return 1;
                case 172: return 1;
                case 173: return 1;
                case 174: return 1;
                case 175: return 1;
                case 176: return 1;
                case 177: return 1;
                case 178: return 1;
                case 179: return 1;
                case 180: return 1;
                case 181: return 1;
                case 182: return 1;
                case 183: return 1;
                case 184: return 10;
                case 185: return 50;
                case 186: return 10;
                case 187: return 10;
                case 188: return 1;
                case 189: return 1;
                case 190: return 20;
                case 191: return 10;
                case 192: return 50;
                case 193: return 1;
                case 194: return 1;
                case 195: return 1;
                case 196: return 1;
                case 197: return 1;
                case 198: return 1;
                case 199: return 1;
                case 200: return 1;
                case 201: return 1;
                case 202: return 1;
                case 203: return 1;
                case 204: return 1;
                case 205: return 1;
                case 206: return 1;
                case 207: return 1;
                case 208: return 1;
                case 209: return 1;
                case 210: return 1;
                case 211: return 1;
                case 212: return 1;
                case 213: return 1;
                case 214: return 1;
                case 215: return 1;
                case 216: return 1;
                case 217: return 1;
                case 218: return 1;
                case 219: return 1;
                case 220: return 1;
                case 221: return 1;
                case 222: return 1;
                case 223: return 1;
                case 224: return 1;
                case 225: return 1;
                case 226: return 50;
                // Declared width of VarPortion. tRecBuffer does not use it and the VarPortion
                // setter does not apply it; 2152 + 14232 = 16384 would be the length of a record
                // with a tail of this size.
                case 227: return 14232;
                // Any index outside 0 to 227 has width 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored string through the property getter, including any padding stored
        /// while AutoTrimFields was off. tRecBuffer pads it again to width, which leaves an already
        /// padded value unchanged.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value of a data field by specifying its 0-based ordinal position.
            switch (fieldNumber)
            {
                case 0: return this.ID;
                case 1: return this.Token;
                case 2: return this.DateStamp;
                case 3: return this.SquadID;
                case 4: return this.ReportingName;
                case 5: return this.IncidentNum;
                case 6: return this.RigNum;
                case 7: return this.InfoSourceName;
                case 8: return this.TotalCrewMembers;
                case 9: return this.TotalEmts;
                case 10: return this.PrimaryRole;
                case 11: return this.UnitCallSign;
                case 12: return this.DispatchOdometer;
                case 13: return this.InServiceOdometer;
                case 14: return this.CancelledYN;
                case 15: return this.MutualAidYN;
                case 16: return this.SceneMuniCode;
                case 17: return this.StandByYN;
                case 18: return this.DestinationFacilityNum;
                case 19: return this.DestinationZip;
                case 20: return this.DestinationReason;
                case 21: return this.DestinationType;
                case 22: return this.TotalPatientsTransported;
                case 23: return this.CallDate;
                case 24: return this.ModeToScene;
                case 25: return this.PsapTime;
                case 26: return this.DispatchTime;
                case 27: return this.TransferredTime;
                case 28: return this.FirstResponderTime;
                case 29: return this.DelayTypesDispatchYN;
                case 30: return this.DelayTypesSceneYN;
                case 31: return this.DelayTypesTransportYN;
                case 32: return this.DelayTypesTurnAroundYN;
                case 33: return this.DelayTypesNoneYN;
                case 34: return this.DispatchDelayCallerYN;
                case 35: return this.DispatchDelayCallVolumeYN;
                case 36: return this.DispatchDelayLanguageYN;
                case 37: return this.DispatchDelayLocationYN;
                case 38: return this.DispatchDelayNoUnitsYN;
                case 39: return this.DispatchDelaySafetyYN;
                case 40: return this.DispatchDelayTechnicalYN;
                case 41: return this.DispatchDelayNoneYN;
                case 42: return this.SceneDelayCrowdYN;
                case 43: return this.SceneDelayDirectionsYN;
                case 44: return this.SceneDelayDistanceYN;
                case 45: return this.SceneDelayDiversionYN;
                case 46: return this.SceneDelayExtricationYN;
                case 47: return this.SceneDelayHazMatYN;
                case 48: return this.SceneDelayLanguageYN;
                case 49: return this.SceneDelaySafetyYN;
                case 50: return this.SceneDelayStaffYN;
                case 51: return this.SceneDelayTrafficYN;
                case 52: return this.SceneDelayCrashYN;
                case 53: return this.SceneDelayVehFailureYN;
                case 54: return this.SceneDelayWeatherYN;
                case 55: return this.SceneDelayNoneYN;
                case 56: return this.SceneDelayOtherYN;
                case 57: return this.TransportDelayCrowdYN;
                case 58: return this.TransportDelayDirectionsYN;
                case 59: return this.TransportDelayDistanceYN;
                case 60: return this.TransportDelayDiversionYN;
                case 61: return this.TransportDelayHazMatYN;
                case 62: return this.TransportDelaySafetyYN;
                case 63: return this.TransportDelayStaffYN;
                case 64: return this.TransportDelayTrafficYN;
                case 65: return this.TransportDelayCrashYN;
                case 66: return this.TransportDelayVehFailureYN;
                case 67: return this.TransportDelayWeatherYN;
                case 68: return this.TransportDelayNoneYN;
                case 69: return this.TransportDelayOtherYN;
                case 70: return this.TurnArounndDelayCleanUpYN;
                case 71: return this.TurnArounndDelayDecontaminationYN;
                case 72: return this.TurnArounndDelayDocumentationYN;
                case 73: return this.TurnArounndDelayEdOvercrowdingYN;
                case 74: return this.TurnArounndDelayEqFailureYN;
                case 75: return this.TurnArounndDelayEqReplenishmentYN;
                case 76: return this.TurnArounndDelayStaffYN;
                case 77: return this.TurnArounndDelayVehFailureYN;
                case 78: return this.TurnArounndDelayNoneYN;
                case 79: return this.TurnArounndDelayOtherYN;
                case 80: return this.EnrouteTime;
                case 81: return this.CancelledTime;
                case 82: return this.ArrivedTime;
                case 83: return this.ClearedTime;
                case 84: return this.ModeFromScene;
                case 85: return this.ArrivedAtDestinationTime;
                case 86: return this.InServiceTime;
                case 87: return this.InQuartersTime;
                case 88: return this.OtherRespondersYN;
                case 89: return this.FirstResponderYN;
                case 90: return this.TotalFirstResponders;
                case 91: return this.PrimaryDivert;
                case 92: return this.OtherServicesEmsYN;
                case 93: return this.OtherServicesFireYN;
                case 94: return this.OtherServicesHazMatYN;
                case 95: return this.OtherServicesLawYN;
                case 96: return this.OtherServicesOtherHealthYN;
                case 97: return this.OtherServicesRescueYN;
                case 98: return this.OtherServicesUtilitiesYN;
                case 99: return this.OtherServicesOtherYN;
                case 100: return this.AlsDispatchedYN;
                case 101: return this.BlsWaitedForAlsYN;
                case 102: return this.AlsNotAvailableYN;
                case 103: return this.MedevacCalledYN;
                case 104: return this.MedevacStandByYN;
                case 105: return this.MedevacCancelledYN;
                case 106: return this.MedevacTransportedYN;
                case 107: return this.Patient1PcrNum;
                case 108: return this.Patient1Age;
                case 109: return this.Patient1AnotherYN;
                case 110: return this.Patient1AgeUnits;
                case 111: return this.Patient1Gender;
                case 112: return this.Patient1Race;
                case 113: return this.Patient1Ethnicity;
                case 114: return this.Patient1Zip;
                case 115: return this.Patient1ProtocolsInhalerYN;
                case 116: return this.Patient1ProtocolsEpiYN;
                case 117: return this.Patient1ProtocolsNitroYN;
                case 118: return this.Patient1ProtocolsAirwayYN;
                case 119: return this.Patient1ProtocolsAdvAirwayYN;
                case 120: return this.Patient1ProtocolsSuctioningYN;
                case 121: return this.Patient1ProtocolsDnrYN;
                case 122: return this.Patient1ProtocolsBleedingYN;
                case 123: return this.Patient1ProtocolsDeliveryYN;
                case 124: return this.Patient1ProtocolsSpinalYN;
                case 125: return this.Patient1ProtocolsTractionYN;
                case 126: return this.Patient1ProtocolsOtherSplintYN;
                case 127: return this.Patient1ProtocolsOxygenYN;
                case 128: return this.Patient1ProtocolsOtherYN;
                case 129: return this.Patient1ReportedComplaint;
                case 130: return this.Patient1ReportedComplaintOther;
                case 131: return this.Patient1CauseOfInjury;
                case 132: return this.Patient1Disposition;
                case 133: return this.Patient1AedYN;
                case 134: return this.Patient1ResuscitatedYN;
                case 135: return this.Patient2PcrNum;
                case 136: return this.Patient2Age;
                case 137: return this.Patient2AnotherYN;
                case 138: return this.Patient2AgeUnits;
                case 139: return this.Patient2Gender;
                case 140: return this.Patient2Race;
                case 141: return this.Patient2Ethnicity;
                case 142: return this.Patient2Zip;
                case 143: return this.Patient2ProtocolsInhalerYN;
                case 144: return this.Patient2ProtocolsEpiYN;
                case 145: return this.Patient2ProtocolsNitroYN;
                case 146: return this.Patient2ProtocolsAirwayYN;
                case 147: return this.Patient2ProtocolsAdvAirwayYN;
                case 148: return this.Patient2ProtocolsSuctioningYN;
                case 149: return this.Patient2ProtocolsDnrYN;
                case 150: return this.Patient2ProtocolsBleedingYN;
                case 151: return this.Patient2ProtocolsDeliveryYN;
                case 152: return this.Patient2ProtocolsSpinalYN;
                case 153: return this.Patient2ProtocolsTractionYN;
                case 154: return this.Patient2ProtocolsOtherSplintYN;
                case 155: return this.Patient2ProtocolsOxygenYN;
                case 156: return this.Patient2ProtocolsOtherYN;
                case 157: return this.Patient2ReportedComplaint;
                case 158: return this.Patient2ReportedComplaintOther;
                case 159: return this.Patient2CauseOfInjury;
                case 160: return this.Patient2Disposition;
                case 161: return this.Patient2AedYN;
                case 162: return this.Patient2ResuscitatedYN;
                case 163: return this.Patient3PcrNum;
                case 164: return this.Patient3Age;
                case 165: return this.Patient3AgeUnits;
                case 166: return this.Patient3Gender;
                case 167: return this.Patient3Race;
                case 168: return this.Patient3Ethnicity;
                case 169: return this.Patient3Zip;
                case 170: return this.Patient3ProtocolsInhalerYN;
                case 171: return this.Patient3ProtocolsEpiYN;
                case 172: return this.Patient3ProtocolsNitroYN;
                case 173: return this.Patient3ProtocolsAirwayYN;
                case 174: return this.Patient3ProtocolsAdvAirwayYN;
                case 175: return this.Patient3ProtocolsSuctioningYN;
                case 176: return this.Patient3ProtocolsDnrYN;
                case 177: return this.Patient3ProtocolsBleedingYN;
                case 178: return this.Patient3ProtocolsDeliveryYN;
                case 179: return this.Patient3ProtocolsSpinalYN;
                case 180: return this.Patient3ProtocolsTractionYN;
                case 181: return this.Patient3ProtocolsOtherSplintYN;
                case 182: return this.Patient3ProtocolsOxygenYN;
                case 183: return this.Patient3ProtocolsOtherYN;
                case 184: return this.Patient3ReportedComplaint;
                case 185: return this.Patient3ReportedComplaintOther;
                case 186: return this.Patient3CauseOfInjury;
                case 187: return this.Patient3Disposition;
                case 188: return this.Patient3AedYN;
                case 189: return this.Patient3ResuscitatedYN;
                case 190: return this.TotalPatientsAtScene;
                case 191: return this.SceneLocationType;
                case 192: return this.SceneZip;
                case 193: return this.MassCasualtyYN;
                case 194: return this.DisasterBiologicYN;
                case 195: return this.DisasterBuildingYN;
                case 196: return this.DisasterChemicalYN;
                case 197: return this.DisasterExplosiveYN;
                case 198: return this.DisasterFireYN;
                case 199: return this.DisasterHostageYN;
                case 200: return this.DisasterMassGatheringYN;
                case 201: return this.DisasterNuclearYN;
                case 202: return this.DisasterRadioactiveYN;
                case 203: return this.DisasterSecondaryYN;
                case 204: return this.DisasterShootingYN;
                case 205: return this.DisasterVehicularYN;
                case 206: return this.DisasterWeatherYN;
                case 207: return this.DisasterFloodYN;
                case 208: return this.DisasterNotAvailableYN;
                case 209: return this.DisasterNotKnownYN;
                case 210: return this.DisasterNotApplicableYN;
                case 211: return this.DisasterOtherYN;
                case 212: return this.UnprotectedExposureYN;
                case 213: return this.ExposureBrokenSkinYN;
                case 214: return this.ExposureIntactSkinYN;
                case 215: return this.ExposureEyeYN;
                case 216: return this.ExposureMucosalYN;
                case 217: return this.ExposureInhalationYN;
                case 218: return this.ExposureNeedleFluidYN;
                case 219: return this.ExposureNeedleYN;
                case 220: return this.ExposureOtherPhysicalYN;
                case 221: return this.ExposureDeathYN;
                case 222: return this.ExposureNoneYN;
                case 223: return this.ExposureOtherYN;
                case 224: return this.ReportableConditionsYN;
                case 225: return this.ReviewRequestedYN;
                case 226: return this.ReviewerName;
                case 227: return this.VarPortion;
                // An unknown index reads as empty, the same as an unset field.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the value is cut, trimmed or padded exactly as
        /// with a direct assignment; a null value throws in any fixed-field setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Sets the value of a data field by specifying its value and 0-based ordinal position.
            switch (fieldNumber)
            {
                // Each of indices 0 to 227 maps to one property. There is no default branch, so
                // any other index leaves the object unchanged.
                case 0: this.ID = fieldValue; break;
                case 1: this.Token = fieldValue; break;
                case 2: this.DateStamp = fieldValue; break;
                case 3: this.SquadID = fieldValue; break;
                case 4: this.ReportingName = fieldValue; break;
                case 5: this.IncidentNum = fieldValue; break;
                case 6: this.RigNum = fieldValue; break;
                case 7: this.InfoSourceName = fieldValue; break;
                case 8: this.TotalCrewMembers = fieldValue; break;
                case 9: this.TotalEmts = fieldValue; break;
                case 10: this.PrimaryRole = fieldValue; break;
                case 11: this.UnitCallSign = fieldValue; break;
                case 12: this.DispatchOdometer = fieldValue; break;
                case 13: this.InServiceOdometer = fieldValue; break;
                case 14: this.CancelledYN = fieldValue; break;
                case 15: this.MutualAidYN = fieldValue; break;
                case 16: this.SceneMuniCode = fieldValue; break;
                case 17: this.StandByYN = fieldValue; break;
                case 18: this.DestinationFacilityNum = fieldValue; break;
                case 19: this.DestinationZip = fieldValue; break;
                case 20: this.DestinationReason = fieldValue; break;
                case 21: this.DestinationType = fieldValue; break;
                case 22: this.TotalPatientsTransported = fieldValue; break;
                case 23: this.CallDate = fieldValue; break;
                case 24: this.ModeToScene = fieldValue; break;
                case 25: this.PsapTime = fieldValue; break;
                case 26: this.DispatchTime = fieldValue; break;
                case 27: this.TransferredTime = fieldValue; break;
                case 28: this.FirstResponderTime = fieldValue; break;
                case 29: this.DelayTypesDispatchYN = fieldValue; break;
                case 30: this.DelayTypesSceneYN = fieldValue; break;
                case 31: this.DelayTypesTransportYN = fieldValue; break;
                case 32: this.DelayTypesTurnAroundYN = fieldValue; break;
                case 33: this.DelayTypesNoneYN = fieldValue; break;
                case 34: this.DispatchDelayCallerYN = fieldValue; break;
                case 35: this.DispatchDelayCallVolumeYN = fieldValue; break;
                case 36: this.DispatchDelayLanguageYN = fieldValue; break;
                case 37: this.DispatchDelayLocationYN = fieldValue; break;
                case 38: this.DispatchDelayNoUnitsYN = fieldValue; break;
                case 39: this.DispatchDelaySafetyYN = fieldValue; break;
                case 40: this.DispatchDelayTechnicalYN = fieldValue; break;
                case 41: this.DispatchDelayNoneYN = fieldValue; break;
                case 42: this.SceneDelayCrowdYN = fieldValue; break;
                case 43: this.SceneDelayDirectionsYN = fieldValue; break;
                case 44: this.SceneDelayDistanceYN = fieldValue; break;
                case 45: this.SceneDelayDiversionYN = fieldValue; break;
                case 46: this.SceneDelayExtricationYN = fieldValue; break;
                case 47: this.SceneDelayHazMatYN = fieldValue; break;
                case 48: this.SceneDelayLanguageYN = fieldValue; break;
                case 49: this.SceneDelaySafetyYN = fieldValue; break;
                case 50: this.SceneDelayStaffYN = fieldValue; break;
                case 51: this.SceneDelayTrafficYN = fieldValue; break;
                case 52: this.SceneDelayCrashYN = fieldValue; break;
                case 53: this.SceneDelayVehFailureYN = fieldValue; break;
                case 54: this.SceneDelayWeatherYN = fieldValue; break;
                case 55: this.SceneDelayNoneYN = fieldValue; break;
                case 56: this.SceneDelayOtherYN = fieldValue; break;
                case 57: this.TransportDelayCrowdYN = fieldValue; break;
                case 58: this.TransportDelayDirectionsYN = fieldValue; break;
                case 59: this.TransportDelayDistanceYN = fieldValue; break;
                case 60: this.TransportDelayDiversionYN = fieldValue; break;
                case 61: this.TransportDelayHazMatYN = fieldValue; break;
                case 62: this.TransportDelaySafetyYN = fieldValue; break;
                case 63: this.TransportDelayStaffYN = fieldValue; break;
                case 64: this.TransportDelayTrafficYN = fieldValue; break;
                case 65: this.TransportDelayCrashYN = fieldValue; break;
                case 66: this.TransportDelayVehFailureYN = fieldValue; break;
                case 67: this.TransportDelayWeatherYN = fieldValue; break;
                case 68: this.TransportDelayNoneYN = fieldValue; break;
                case 69: this.TransportDelayOtherYN = fieldValue; break;
                case 70: this.TurnArounndDelayCleanUpYN = fieldValue; break;
                case 71: this.TurnArounndDelayDecontaminationYN = fieldValue; break;
                case 72: this.TurnArounndDelayDocumentationYN = fieldValue; break;
                case 73: this.TurnArounndDelayEdOvercrowdingYN = fieldValue; break;
                case 74: this.TurnArounndDelayEqFailureYN = fieldValue; break;
                case 75: this.TurnArounndDelayEqReplenishmentYN = fieldValue; break;
                case 76: this.TurnArounndDelayStaffYN = fieldValue; break;
                case 77: this.TurnArounndDelayVehFailureYN = fieldValue; break;
                case 78: this.TurnArounndDelayNoneYN = fieldValue; break;
                case 79: this.TurnArounndDelayOtherYN = fieldValue; break;
                case 80: this.EnrouteTime = fieldValue; break;
                case 81: this.CancelledTime = fieldValue; break;
                case 82: this.ArrivedTime = fieldValue; break;
                case 83: this.ClearedTime = fieldValue; break;
                case 84: this.ModeFromScene = fieldValue; break;
                case 85: this.ArrivedAtDestinationTime = fieldValue; break;
                case 86: this.InServiceTime = fieldValue; break;
                case 87: this.InQuartersTime = fieldValue; break;
                case 88: this.OtherRespondersYN = fieldValue; break;
                case 89: this.FirstResponderYN = fieldValue; break;
                case 90: this.TotalFirstResponders = fieldValue; break;
                case 91: this.PrimaryDivert = fieldValue; break;
                case 92: this.OtherServicesEmsYN = fieldValue; break;
                case 93: this.OtherServicesFireYN = fieldValue; break;
                case 94: this.OtherServicesHazMatYN = fieldValue; break;
                case 95: this.OtherServicesLawYN = fieldValue; break;
                case 96: this.OtherServicesOtherHealthYN = fieldValue; break;
                case 97: this.OtherServicesRescueYN = fieldValue; break;
                case 98: this.OtherServicesUtilitiesYN = fieldValue; break;
                case 99: this.OtherServicesOtherYN = fieldValue; break;
                case 100: this.AlsDispatchedYN = fieldValue; break;
                case 101: this.BlsWaitedForAlsYN = fieldValue; break;
                case 102: this.AlsNotAvailableYN = fieldValue; break;
                case 103: this.MedevacCalledYN = fieldValue; break;
                case 104: this.MedevacStandByYN = fieldValue; break;
                case 105: this.MedevacCancelledYN = fieldValue; break;
                case 106: this.MedevacTransportedYN = fieldValue; break;
                case 107: this.Patient1PcrNum = fieldValue; break;
                case 108: this.Patient1Age = fieldValue; break;
                case 109: this.Patient1AnotherYN = fieldValue; break;
                case 110: this.Patient1AgeUnits = fieldValue; break;
                case 111: this.Patient1Gender = fieldValue; break;
                case 112: this.Patient1Race = fieldValue; break;
                case 113: this.Patient1Ethnicity = fieldValue; break;
                case 114: this.Patient1Zip = fieldValue; break;
                case 115: this.Patient1ProtocolsInhalerYN = fieldValue; break;
                case 116: this.Patient1ProtocolsEpiYN = fieldValue; break;
                case 117: this.Patient1ProtocolsNitroYN = fieldValue; break;
                case 118: this.Patient1ProtocolsAirwayYN = fieldValue; break;
                case 119: this.Patient1ProtocolsAdvAirwayYN = fieldValue; break;
                case 120: this.Patient1ProtocolsSuctioningYN = fieldValue; break;
                case 121: this.Patient1ProtocolsDnrYN = fieldValue; break;
                case 122: this.Patient1ProtocolsBleedingYN = fieldValue; break;
                case 123: this.Patient1ProtocolsDeliveryYN = fieldValue; break;
                case 124: this.Patient1ProtocolsSpinalYN = fieldValue; break;
                case 125: this.Patient1ProtocolsTractionYN = fieldValue; break;
                case 126: this.Patient1ProtocolsOtherSplintYN = fieldValue; break;
                case 127: this.Patient1ProtocolsOxygenYN = fieldValue; break;
                case 128: this.Patient1ProtocolsOtherYN = fieldValue; break;
                case 129: this.Patient1ReportedComplaint = fieldValue; break;
                case 130: this.Patient1ReportedComplaintOther = fieldValue; break;
                case 131: this.Patient1CauseOfInjury = fieldValue; break;
                case 132: this.Patient1Disposition = fieldValue; break;
                case 133: this.Patient1AedYN = fieldValue; break;
                case 134: this.Patient1ResuscitatedYN = fieldValue; break;
                case 135: this.Patient2PcrNum = fieldValue; break;
                case 136: this.Patient2Age = fieldValue; break;
                case 137: this.Patient2AnotherYN = fieldValue; break;
                case 138: this.Patient2AgeUnits = fieldValue; break;
                case 139: this.Patient2Gender = fieldValue; break;
                case 140: this.Patient2Race = fieldValue; break;
                case 141: this.Patient2Ethnicity = fieldValue; break;
                case 142: this.Patient2Zip = fieldValue; break;
                case 143: this.Patient2ProtocolsInhalerYN = fieldValue; break;
                case 144: this.Patient2ProtocolsEpiYN = fieldValue; break;
                case 145: this.Patient2ProtocolsNitroYN = fieldValue; break;
                case 146: this.Patient2ProtocolsAirwayYN = fieldValue; break;
                case 147: this.Patient2ProtocolsAdvAirwayYN = fieldValue; break;
                case 148: this.Patient2ProtocolsSuctioningYN = fieldValue; break;
                case 149: this.Patient2ProtocolsDnrYN = fieldValue; break;
                case 150: this.Patient2ProtocolsBleedingYN = fieldValue; break;
                case 151: this.Patient2ProtocolsDeliveryYN = fieldValue; break;
                case 152: this.Patient2ProtocolsSpinalYN = fieldValue; break;
                case 153: this.Patient2ProtocolsTractionYN = fieldValue; break;
                case 154: this.Patient2ProtocolsOtherSplintYN = fieldValue; break;
                case 155: this.Patient2ProtocolsOxygenYN = fieldValue; break;
                case 156: this.Patient2ProtocolsOtherYN = fieldValue; break;
                case 157: this.Patient2ReportedComplaint = fieldValue; break;
                case 158: this.Patient2ReportedComplaintOther = fieldValue; break;
                case 159: this.Patient2CauseOfInjury = fieldValue; break;
                case 160: this.Patient2Disposition = fieldValue; break;
                case 161: this.Patient2AedYN = fieldValue; break;
                case 162: this.Patient2ResuscitatedYN = fieldValue; break;
                case 163: this.Patient3PcrNum = fieldValue; break;
                case 164: this.Patient3Age = fieldValue; break;
                case 165: this.Patient3AgeUnits = fieldValue; break;
                case 166: this.Patient3Gender = fieldValue; break;
                case 167: this.Patient3Race = fieldValue; break;
                case 168: this.Patient3Ethnicity = fieldValue; break;
                case 169: this.Patient3Zip = fieldValue; break;
                case 170: this.Patient3ProtocolsInhalerYN = fieldValue; break;
                case 171: this.Patient3ProtocolsEpiYN = fieldValue; break;
                case 172: this.Patient3ProtocolsNitroYN = fieldValue; break;
                case 173: this.Patient3ProtocolsAirwayYN = fieldValue; break;
                case 174: this.Patient3ProtocolsAdvAirwayYN = fieldValue; break;
                case 175: this.Patient3ProtocolsSuctioningYN = fieldValue; break;
                case 176: this.Patient3ProtocolsDnrYN = fieldValue; break;
                case 177: this.Patient3ProtocolsBleedingYN = fieldValue; break;
                case 178: this.Patient3ProtocolsDeliveryYN = fieldValue; break;
                case 179: this.Patient3ProtocolsSpinalYN = fieldValue; break;
                case 180: this.Patient3ProtocolsTractionYN = fieldValue; break;
                case 181: this.Patient3ProtocolsOtherSplintYN = fieldValue; break;
                case 182: this.Patient3ProtocolsOxygenYN = fieldValue; break;
                case 183: this.Patient3ProtocolsOtherYN = fieldValue; break;
                case 184: this.Patient3ReportedComplaint = fieldValue; break;
                case 185: this.Patient3ReportedComplaintOther = fieldValue; break;
                case 186: this.Patient3CauseOfInjury = fieldValue; break;
                case 187: this.Patient3Disposition = fieldValue; break;
                case 188: this.Patient3AedYN = fieldValue; break;
                case 189: this.Patient3ResuscitatedYN = fieldValue; break;
                case 190: this.TotalPatientsAtScene = fieldValue; break;
                case 191: this.SceneLocationType = fieldValue; break;
                case 192: this.SceneZip = fieldValue; break;
                case 193: this.MassCasualtyYN = fieldValue; break;
                case 194: this.DisasterBiologicYN = fieldValue; break;
                case 195: this.DisasterBuildingYN = fieldValue; break;
                case 196: this.DisasterChemicalYN = fieldValue; break;
                case 197: this.DisasterExplosiveYN = fieldValue; break;
                case 198: this.DisasterFireYN = fieldValue; break;
                case 199: this.DisasterHostageYN = fieldValue; break;
                case 200: this.DisasterMassGatheringYN = fieldValue; break;
                case 201: this.DisasterNuclearYN = fieldValue; break;
                case 202: this.DisasterRadioactiveYN = fieldValue; break;
                case 203: this.DisasterSecondaryYN = fieldValue; break;
                case 204: this.DisasterShootingYN = fieldValue; break;
                case 205: this.DisasterVehicularYN = fieldValue; break;
                case 206: this.DisasterWeatherYN = fieldValue; break;
                case 207: this.DisasterFloodYN = fieldValue; break;
                case 208: this.DisasterNotAvailableYN = fieldValue; break;
                case 209: this.DisasterNotKnownYN = fieldValue; break;
                case 210: this.DisasterNotApplicableYN = fieldValue; break;
                case 211: this.DisasterOtherYN = fieldValue; break;
                case 212: this.UnprotectedExposureYN = fieldValue; break;
                case 213: this.ExposureBrokenSkinYN = fieldValue; break;
                case 214: this.ExposureIntactSkinYN = fieldValue; break;
                case 215: this.ExposureEyeYN = fieldValue; break;
                case 216: this.ExposureMucosalYN = fieldValue; break;
                case 217: this.ExposureInhalationYN = fieldValue; break;
                case 218: this.ExposureNeedleFluidYN = fieldValue; break;
                case 219: this.ExposureNeedleYN = fieldValue; break;
                case 220: this.ExposureOtherPhysicalYN = fieldValue; break;
                case 221: this.ExposureDeathYN = fieldValue; break;
                case 222: this.ExposureNoneYN = fieldValue; break;
                case 223: this.ExposureOtherYN = fieldValue; break;
                case 224: this.ReportableConditionsYN = fieldValue; break;
                case 225: this.ReviewRequestedYN = fieldValue; break;
                case 226: this.ReviewerName = fieldValue; break;
                // VarPortion is stored exactly as given.
                case 227: this.VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Resets fields by assigning empty strings through tSetFieldValue, so the result depends
        /// on AutoTrimFields: with it off each fixed field becomes spaces to its width (SquadID
        /// becomes 15 spaces), with it on each becomes "". VarPortion becomes "" either way.
        /// </summary>
        public void tClearRec()
        {
            // Clears a record, formatting the individual fields as approriate for their data type.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and assigning that string here. All
        /// 228 fields are re-parsed through this instance's setters, so this instance's own
        /// AutoTrimFields setting applies. Any other input leaves this record empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copies the field storage from one object to this object, guarding against unexpected failures.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, not namespaces or assemblies.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. If the
                        // source is a different type with the same simple name, the call throws
                        // and the catch below empties the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string makes the first GetField read fail, so every
                        // field is set from an empty string.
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
                // Any exception from the reflection or the parse is swallowed and the record is
                // emptied instead.
                this.tRecBuffer = string.Empty;
            }
        }

        // private methods        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Called only when the value fits the width. Trimming removes blanks at both ends ("
            // X " becomes "X"); padding extends on the right ("X" in a 10-wide field becomes "X"
            // plus 9 spaces). A value that exactly fits is only trimmed, never padded further.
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
            // Must run before the first AddToRecord of a build, or the new output would be added
            // to the end of the previous one.
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Appends a field to the output. A positive width pads the field first, while zero or a
        /// negative width appends it unchanged; both calls in tRecBuffer pass -1 because they pad
        /// fixed fields themselves.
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
        /// Sets the string GetField reads from and puts the cursor at 1, the first character in
        /// GetField's 1-based counting.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them, or, with a zero
        /// or negative length, returns the rest of the string. Once the cursor is -1 it returns an
        /// empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so the start index is cursor minus 1; with the
                        // cursor at 4, reading SquadID takes indices 3 to 17.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // The cast to short holds for this layout, where the cursor reaches at
                        // most 2153 before VarPortion is read.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching the end exactly counts as used up: after reading 2152
                        // characters of a 2152-character string the cursor is 2153, so it becomes
                        // -1 and VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The rest of the string from the cursor; for a 2157-character record the
                        // cursor is 2153 and the last 5 characters are returned.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring past the end, or on a null input, lands here. The cursor becomes -1
                // so all later fields are empty too, and a field the string only partly covers is
                // not read at all.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }
        /// <summary>
        /// Returns the built output, right-padded with spaces to smallestLength when it is shorter;
        /// longer output is returned whole and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps all of them.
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
    }
}
