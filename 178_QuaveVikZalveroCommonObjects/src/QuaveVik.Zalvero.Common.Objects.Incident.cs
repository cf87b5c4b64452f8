/*
 * Holds one incident record as 61 string fields and converts it to and from a fixed-width text
 * record of 342 characters. Field numbers 0 to 60 are the shared key. Lookup methods map a number
 * to a name, a start offset and a length, and tGetFieldValue and tSetFieldValue send a number to
 * the matching property. Every property setter cuts a value to its field length and then either
 * trims it or pads it with spaces, depending on AutoTrimFields. Reading tRecBuffer pads each field
 * and joins them in number order. Assigning it walks the text from the left and hands each slice
 * to the setters, a path that tClone and AutoTrimFields also use.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// Serialization covers every instance field, not only the 61 values: the trim flag, the
	/// disposed flag and the scratch build and parse state are included too.
	/// </summary>
	[Serializable]
	public class Incident : IDisposable, IZalveroCommonObject{

		#region Variables

		/// <summary>
		/// Set by the first Dispose call. Nothing in the class reads it, so field access and
		/// tRecBuffer behave the same before and after disposal.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Equals the sum of all 61 field lengths: the last field starts at 294 and is 48 wide,
		/// which ends at 342. GetRecord uses this as the minimum width of the built record.
		/// </summary>
		private short _fixedRecordLength = 342;
		/// <summary>
		/// Bounds the loops in tClearRec and both halves of tRecBuffer, so it must match the case
		/// numbers 0 to 60 in every switch table below.
		/// </summary>
		private int _fieldCount = 61;
        /// <summary>
        /// Read by GetAutoTrimmedField each time a setter runs. It decides whether a fitting value
        /// is padded to full width or trimmed of surrounding whitespace.
        /// </summary>
        private bool _autoTrimFields = false;

		/// <summary>
		/// Backing stores for fields 0 to 60, declared in field-number order, though only the
		/// switch tables define that mapping. Each one starts as an empty string, so until a setter
		/// runs its getter returns "" rather than a space-padded value.
		/// </summary>
		private string _incidentNum = string.Empty;
		private string _callNum = string.Empty;
		private string _incidentDate = string.Empty;
		private string _incidentTime = string.Empty;
		private string _reportDate = string.Empty;
		private string _reportTime = string.Empty;
		private string _occuredFromDate = string.Empty;
		private string _occuredFromTime = string.Empty;
		private string _occuredToDate = string.Empty;
		private string _occuredToTime = string.Empty;
		private string _reportingID = string.Empty;
		private string _assistingID = string.Empty;
		private string _approvingID = string.Empty;
		private string _approvalDate = string.Empty;
		private string _detectiveID = string.Empty;
		private string _assignedDetectiveDate = string.Empty;
		private string _status = string.Empty;
		private string _statusDate = string.Empty;
		private string _exceptionalClearing = string.Empty;
		private string _clearingDate = string.Empty;
		private string _outOfDepartId = string.Empty;
		/// <summary>
		/// Field 21 occupies 11 characters at offsets 155 to 165. Because offsets are cumulative,
		/// removing it would shift every later field 11 positions left in the text record.
		/// </summary>
		private string _unused = string.Empty;
		private string _iBRreported = string.Empty;
		private string _iBRmodified = string.Empty;
		private string _domesticYN = string.Empty;
		private string _gangRelatedYN = string.Empty;
		private string _juvenilesYN = string.Empty;
		private string _sexCrimesYN = string.Empty;
		private string _followupCode = string.Empty;
		private string _nHSPORI = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _followUpEntered = string.Empty;
		private string _followUpCompleted = string.Empty;
		private string _detGroupID = string.Empty;
		private string _sensitiveYN = string.Empty;
		private string _dupExists = string.Empty;
		private string _flaggedBy = string.Empty;
		private string _levelReported = string.Empty;
		private string _studentInvolvedYN = string.Empty;
		private string _privateYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _ibrVersion = string.Empty;
		private string _clearyReportingOnly = string.Empty;
		private string _incidentCategoryCode = string.Empty;
		private string _excludeFromDataShare = string.Empty;
		private string _excludeOfficerInfoDataShare = string.Empty;
		private string _reasonForStatus = string.Empty;
		private string _lESafetyInvolvedYN = string.Empty;
		private string _voidedYN = string.Empty;
		private string _voidReason = string.Empty;
		private string _hideCaseActivity = string.Empty;
		private string _useOfForceYN = string.Empty;
		private string _organizedGroupYN = string.Empty;
		private string _clearedBySuicideYN = string.Empty;
		/// <summary>
		/// Field 60 spans the last 48 characters, offsets 294 to 341, and brings the record to its
		/// full 342 characters.
		/// </summary>
		private string _filler = string.Empty;
		/// <summary>
		/// Text being parsed by the tRecBuffer setter. PrepGetField stores it and GetField slices
		/// it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit. GetField advances it by each field length,
		/// and -1 means the record is used up, so later reads yield empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the tRecBuffer getter. PrepAddToRecord empties it, AddToRecord appends
		/// to it, and GetRecord returns it.
		/// </summary>
		private string _recordToBuild;
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Nothing runs here, so AutoTrimFields starts false and all fields stay empty strings, not
        /// padded ones, until a setter, tClearRec, tClone or a tRecBuffer assignment runs.
        /// </summary>
        public Incident() {
        }

        #endregion Constructors

        #region Methods

        #region Base Functions

        /// <summary>
        /// Releases the object
        /// </summary>
        public void Dispose() {
            // Runs the shared disposal path with disposing set to true.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance; the class declares none.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implements the actual Dispose logic
        /// </summary>
        /// <param name="disposing">should be true if called from Dispose() rather than Finalize()</param>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing after the first. Only the flag
            // changes, because the instance holds nothing but strings and numbers.
            if (!_disposed) {
                _disposed = true;
            }
        }

        #endregion Base Functions

        #region Field Accessors


        /// <summary>
        /// Returns the name of the field specified by fieldNumber
        /// </summary>
        /// <param name="fieldNumber">Integer specifying which field name to return; must be less than tFieldCount</param>
        /// <returns>One field number between 0 and tFieldCount - 1</returns>
        public String tFieldName(short fieldNumber) {
            // Maps numbers 0 to 60 to names in record order. The names are exactly the strings
            // tFieldByName accepts, so tFieldByName(tFieldName(n)) returns n for each valid n.
            switch (fieldNumber) {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "CallNum";
                case 2:
                    return "IncidentDate";
                case 3:
                    return "IncidentTime";
                case 4:
                    return "ReportDate";
                case 5:
                    return "ReportTime";
                case 6:
                    return "OccuredFromDate";
                case 7:
                    return "OccuredFromTime";
                case 8:
                    return "OccuredToDate";
                case 9:
                    return "OccuredToTime";
                case 10:
                    return "ReportingID";
                case 11:
                    return "AssistingID";
                case 12:
                    return "ApprovingID";
                case 13:
                    return "ApprovalDate";
                case 14:
                    return "DetectiveID";
                case 15:
                    return "AssignedDetectiveDate";
                case 16:
                    return "Status";
                case 17:
                    return "StatusDate";
                case 18:
                    return "ExceptionalClearing";
                case 19:
                    return "ClearingDate";
                case 20:
                    return "OutOfDepartId";
                case 21:
                    return "Unused";
                case 22:
                    return "IBRreported";
                case 23:
                    return "IBRmodified";
                case 24:
                    return "DomesticYN";
                case 25:
                    return "GangRelatedYN";
                case 26:
                    return "JuvenilesYN";
                case 27:
                    return "SexCrimesYN";
                case 28:
                    return "FollowupCode";
                case 29:
                    return "NHSPORI";
                case 30:
                    return "Troop";
                case 31:
                    return "Barracks";
                case 32:
                    return "FollowUpEntered";
                case 33:
                    return "FollowUpCompleted";
                case 34:
                    return "DetGroupID";
                case 35:
                    return "SensitiveYN";
                case 36:
                    return "DupExists";
                case 37:
                    return "FlaggedBy";
                case 38:
                    return "LevelReported";
                case 39:
                    return "StudentInvolvedYN";
                case 40:
                    return "PrivateYN";
                case 41:
                    return "CreatedDate";
                case 42:
                    return "CreatedTime";
                case 43:
                    return "CreatedID";
                case 44:
                    return "ModifiedDate";
                case 45:
                    return "ModifiedTime";
                case 46:
                    return "ModifiedID";
                case 47:
                    return "IbrVersion";
                case 48:
                    return "ClearyReportingOnly";
                case 49:
                    return "IncidentCategoryCode";
                case 50:
                    return "ExcludeFromDataShare";
                case 51:
                    return "ExcludeOfficerInfoDataShare";
                case 52:
                    return "ReasonForStatus";
                case 53:
                    return "LESafetyInvolvedYN";
                case 54:
                    return "VoidedYN";
                case 55:
                    return "VoidReason";
                case 56:
                    return "HideCaseActivity";
                case 57:
                    return "UseOfForceYN";
                case 58:
                    return "OrganizedGroupYN";
                case 59:
                    return "ClearedBySuicideYN";
                case 60:
                    return "Filler";
            }
            // Any number outside 0 to 60, negatives included, falls through to an empty name
            // rather than throwing.
            return String.Empty;
        }

        /// <summary>
        /// Returns the field number (index) of the field specified by fieldName
        /// </summary>
        /// <param name="fieldName">String specifying which fieldName to return</param>
        /// <returns>One field number less than tFieldCount; -1 if fieldName could not be found</returns>
        public short tFieldByName(String fieldName) {
            // A string switch matches exactly and is case-sensitive, so "incidentnum" or a name
            // with surrounding spaces is not found. A null name matches no case and also ends at
            // -1.
            switch (fieldName) {
                case "IncidentNum":
                    return 0;
                case "CallNum":
                    return 1;
                case "IncidentDate":
                    return 2;
                case "IncidentTime":
                    return 3;
                case "ReportDate":
                    return 4;
                case "ReportTime":
                    return 5;
                case "OccuredFromDate":
                    return 6;
                case "OccuredFromTime":
                    return 7;
                case "OccuredToDate":
                    return 8;
                case "OccuredToTime":
                    return 9;
                case "ReportingID":
                    return 10;
                case "AssistingID":
                    return 11;
                case "ApprovingID":
                    return 12;
                case "ApprovalDate":
                    return 13;
                case "DetectiveID":
                    return 14;
                case "AssignedDetectiveDate":
                    return 15;
                case "Status":
                    return 16;
                case "StatusDate":
                    return 17;
                case "ExceptionalClearing":
                    return 18;
                case "ClearingDate":
                    return 19;
                case "OutOfDepartId":
                    return 20;
                case "Unused":
                    return 21;
                case "IBRreported":
                    return 22;
                case "IBRmodified":
                    return 23;
                case "DomesticYN":
                    return 24;
                case "GangRelatedYN":
                    return 25;
                case "JuvenilesYN":
                    return 26;
                case "SexCrimesYN":
                    return 27;
                case "FollowupCode":
                    return 28;
                case "NHSPORI":
                    return 29;
                case "Troop":
                    return 30;
                case "Barracks":
                    return 31;
                case "FollowUpEntered":
                    return 32;
                case "FollowUpCompleted":
                    return 33;
                case "DetGroupID":
                    return 34;
                case "SensitiveYN":
                    return 35;
                case "DupExists":
                    return 36;
                case "FlaggedBy":
                    return 37;
                case "LevelReported":
                    return 38;
                case "StudentInvolvedYN":
                    return 39;
                case "PrivateYN":
                    return 40;
                case "CreatedDate":
                    return 41;
                case "CreatedTime":
                    return 42;
                case "CreatedID":
                    return 43;
                case "ModifiedDate":
                    return 44;
                case "ModifiedTime":
                    return 45;
                case "ModifiedID":
                    return 46;
                case "IbrVersion":
                    return 47;
                case "ClearyReportingOnly":
                    return 48;
                case "IncidentCategoryCode":
                    return 49;
                case "ExcludeFromDataShare":
                    return 50;
                case "ExcludeOfficerInfoDataShare":
                    return 51;
                case "ReasonForStatus":
                    return 52;
                case "LESafetyInvolvedYN":
                    return 53;
                case "VoidedYN":
                    return 54;
                case "VoidReason":
                    return 55;
                case "HideCaseActivity":
                    return 56;
                case "UseOfForceYN":
                    return 57;
                case "OrganizedGroupYN":
                    return 58;
                case "ClearedBySuicideYN":
                    return 59;
                case "Filler":
                    return 60;
            }
            // -1 means the name is unknown. Passed on to the number-based methods it is simply out
            // of range: tFieldName and tGetFieldValue return empty strings, tFieldStartPosition
            // and tFieldLength return 0, and tSetFieldValue does nothing.
            return -1;
        }

        /// <summary>
        /// Returns the starting position of the field within the fixed-length string
        /// </summary>
        /// <param name="fieldNumber">Integer specifying which field to return; must be less than tFieldCount</param>
        /// <returns>One field position between 0 and the tFixedRecLen</returns>
        public short tFieldStartPosition(short fieldNumber) {
            // Offsets are zero-based, and each one equals the previous start plus the previous
            // length. For example, field 1 starts at 20 because field 0 is 20 long. tRecBuffer
            // never reads this table; it walks the fields by length alone, so any length change
            // must be mirrored here by hand to keep the two consistent.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 35;
                case 3:
                    return 43;
                case 4:
                    return 47;
                case 5:
                    return 55;
                case 6:
                    return 59;
                case 7:
                    return 67;
                case 8:
                    return 71;
                case 9:
                    return 79;
                case 10:
                    return 83;
                case 11:
                    return 90;
                case 12:
                    return 97;
                case 13:
                    return 104;
                case 14:
                    return 112;
                case 15:
                    return 119;
                case 16:
                    return 127;
                case 17:
                    return 128;
                case 18:
                    return 136;
                case 19:
                    return 137;
                case 20:
                    return 145;
                case 21:
                    return 155;
                case 22:
                    return 166;
                case 23:
                    return 174;
                case 24:
                    return 182;
                case 25:
                    return 183;
                case 26:
                    return 184;
                case 27:
                    return 185;
                case 28:
                    return 186;
                case 29:
                    return 188;
                case 30:
                    return 198;
                case 31:
                    return 201;
                case 32:
                    return 204;
                case 33:
                    return 212;
                case 34:
                    return 220;
                case 35:
                    return 224;
                case 36:
                    return 225;
                case 37:
                    return 226;
                case 38:
                    return 233;
                case 39:
                    return 234;
                case 40:
                    return 235;
                case 41:
                    return 236;
                case 42:
                    return 244;
                case 43:
                    return 248;
                case 44:
                    return 255;
                case 45:
                    return 263;
                case 46:
                    return 267;
                case 47:
                    return 274;
                case 48:
                    return 275;
                case 49:
                    return 276;
                case 50:
                    return 280;
                case 51:
                    return 281;
                case 52:
                    return 282;
                case 53:
                    return 285;
                case 54:
                    return 286;
                case 55:
                    return 287;
                case 56:
                    return 290;
                case 57:
                    return 291;
                case 58:
                    return 292;
                case 59:
                    return 293;
                case 60:
                    return 294;
            }
            // An out-of-range number gives 0, the same as field 0, so a 0 result alone does not
            // show the number was valid.
            return 0;
        }

        /// <summary>
        /// Returns the length of the field within the fixed-length string
        /// </summary>
        /// <param name="fieldNumber">Integer specifying which field length to return; must be less than tFieldCount</param>
        /// <returns>One field length based on the fieldNumber</returns>
        public short tFieldLength(short fieldNumber) {
            // These lengths drive truncation in every setter, padding in the tRecBuffer getter and
            // slicing in its setter. They total 342, matching _fixedRecordLength, and changing one
            // moves every later field in the text record.
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 15;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 7;
                case 12:
                    return 7;
                case 13:
                    return 8;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    // Status is one character wide, as are ExceptionalClearing and the
                    // single-letter flag fields, so a longer value keeps only its first character.
                    return 1;
                case 17:
                    return 8;
                case 18:
                    return 1;
                case 19:
                    return 8;
                case 20:
                    return 10;
                case 21:
                    return 11;
                case 22:
                    return 8;
                case 23:
                    return 8;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 2;
                case 29:
                    return 10;
                case 30:
                    return 3;
                case 31:
                    return 3;
                case 32:
                    return 8;
                case 33:
                    return 8;
                case 34:
                    return 4;
                case 35:
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 7;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 8;
                case 42:
                    return 4;
                case 43:
                    return 7;
                case 44:
                    return 8;
                case 45:
                    return 4;
                case 46:
                    return 7;
                case 47:
                    return 1;
                case 48:
                    return 1;
                case 49:
                    return 4;
                case 50:
                    return 1;
                case 51:
                    return 1;
                case 52:
                    return 3;
                case 53:
                    return 1;
                case 54:
                    return 1;
                case 55:
                    return 3;
                case 56:
                    return 1;
                case 57:
                    return 1;
                case 58:
                    return 1;
                case 59:
                    return 1;
                case 60:
                    // Filler absorbs the remaining 48 characters, so the sum of lengths reaches
                    // exactly 342.
                    return 48;
            }
            return 0;
        }

        /// <summary>
        /// Gets the value of the field specified by fieldNumber
        /// </summary>
        /// <param name="fieldNumber">Integer specifying which field to return; must be less than tFieldCount</param>
        /// <returns>One string value based on the fieldNumber</returns>
        public String tGetFieldValue(short fieldNumber) {
            // Each case reads through the public property. The result is whatever the setter
            // stored: truncated, then padded or trimmed according to the trim mode in force at
            // assignment time.
            switch (fieldNumber) {
                case 0:
                    return IncidentNum;
                case 1:
                    return CallNum;
                case 2:
                    return IncidentDate;
                case 3:
                    return IncidentTime;
                case 4:
                    return ReportDate;
                case 5:
                    return ReportTime;
                case 6:
                    return OccuredFromDate;
                case 7:
                    return OccuredFromTime;
                case 8:
                    return OccuredToDate;
                case 9:
                    return OccuredToTime;
                case 10:
                    return ReportingID;
                case 11:
                    return AssistingID;
                case 12:
                    return ApprovingID;
                case 13:
                    return ApprovalDate;
                case 14:
                    return DetectiveID;
                case 15:
                    return AssignedDetectiveDate;
                case 16:
                    return Status;
                case 17:
                    return StatusDate;
                case 18:
                    return ExceptionalClearing;
                case 19:
                    return ClearingDate;
                case 20:
                    return OutOfDepartId;
                case 21:
                    return Unused;
                case 22:
                    return IBRreported;
                case 23:
                    return IBRmodified;
                case 24:
                    return DomesticYN;
                case 25:
                    return GangRelatedYN;
                case 26:
                    return JuvenilesYN;
                case 27:
                    return SexCrimesYN;
                case 28:
                    return FollowupCode;
                case 29:
                    return NHSPORI;
                case 30:
                    return Troop;
                case 31:
                    return Barracks;
                case 32:
                    return FollowUpEntered;
                case 33:
                    return FollowUpCompleted;
                case 34:
                    return DetGroupID;
                case 35:
                    return SensitiveYN;
                case 36:
                    return DupExists;
                case 37:
                    return FlaggedBy;
                case 38:
                    return LevelReported;
                case 39:
                    return StudentInvolvedYN;
                case 40:
                    return PrivateYN;
                case 41:
                    return CreatedDate;
                case 42:
                    return CreatedTime;
                case 43:
                    return CreatedID;
                case 44:
                    return ModifiedDate;
                case 45:
                    return ModifiedTime;
                case 46:
                    return ModifiedID;
                case 47:
                    return IbrVersion;
                case 48:
                    return ClearyReportingOnly;
                case 49:
                    return IncidentCategoryCode;
                case 50:
                    return ExcludeFromDataShare;
                case 51:
                    return ExcludeOfficerInfoDataShare;
                case 52:
                    return ReasonForStatus;
                case 53:
                    return LESafetyInvolvedYN;
                case 54:
                    return VoidedYN;
                case 55:
                    return VoidReason;
                case 56:
                    return HideCaseActivity;
                case 57:
                    return UseOfForceYN;
                case 58:
                    return OrganizedGroupYN;
                case 59:
                    return ClearedBySuicideYN;
                case 60:
                    return Filler;
            }
            // An unknown number returns an empty string, which looks the same as an empty field
            // under trimming.
            return String.Empty;
        }

        /// <summary>
        /// Sets the value of the field specified by fieldNumber
        /// </summary>
        /// <param name="fieldNumber">Integer specifying which field to return; must be less than tFieldCount</param>
        /// <param name="fieldValue">String specifying the value the field should be loaded with</param>
        public void tSetFieldValue(short fieldNumber, String fieldValue) {
            // Each case goes through the property setter, so values assigned by number get the
            // same truncation and trim-or-pad treatment as direct assignment. A number outside 0
            // to 60 matches no case and the value is dropped. A null fieldValue throws at the
            // setter's Length check.
            switch (fieldNumber) {
                case 0:
                    IncidentNum = fieldValue;
                    break;
                case 1:
                    CallNum = fieldValue;
                    break;
                case 2:
                    IncidentDate = fieldValue;
                    break;
                case 3:
                    IncidentTime = fieldValue;
                    break;
                case 4:
                    ReportDate = fieldValue;
                    break;
                case 5:
                    ReportTime = fieldValue;
                    break;
                case 6:
                    OccuredFromDate = fieldValue;
                    break;
                case 7:
                    OccuredFromTime = fieldValue;
                    break;
                case 8:
                    OccuredToDate = fieldValue;
                    break;
                case 9:
                    OccuredToTime = fieldValue;
                    break;
                case 10:
                    ReportingID = fieldValue;
                    break;
                case 11:
                    AssistingID = fieldValue;
                    break;
                case 12:
                    ApprovingID = fieldValue;
                    break;
                case 13:
                    ApprovalDate = fieldValue;
                    break;
                case 14:
                    DetectiveID = fieldValue;
                    break;
                case 15:
                    AssignedDetectiveDate = fieldValue;
                    break;
                case 16:
                    Status = fieldValue;
                    break;
                case 17:
                    StatusDate = fieldValue;
                    break;
                case 18:
                    ExceptionalClearing = fieldValue;
                    break;
                case 19:
                    ClearingDate = fieldValue;
                    break;
                case 20:
                    OutOfDepartId = fieldValue;
                    break;
                case 21:
                    Unused = fieldValue;
                    break;
                case 22:
                    IBRreported = fieldValue;
                    break;
                case 23:
                    IBRmodified = fieldValue;
                    break;
                case 24:
                    DomesticYN = fieldValue;
                    break;
                case 25:
                    GangRelatedYN = fieldValue;
                    break;
                case 26:
                    JuvenilesYN = fieldValue;
                    break;
                case 27:
                    SexCrimesYN = fieldValue;
                    break;
                case 28:
                    FollowupCode = fieldValue;
                    break;
                case 29:
                    NHSPORI = fieldValue;
                    break;
                case 30:
                    Troop = fieldValue;
                    break;
                case 31:
                    Barracks = fieldValue;
                    break;
                case 32:
                    FollowUpEntered = fieldValue;
                    break;
                case 33:
                    FollowUpCompleted = fieldValue;
                    break;
                case 34:
                    DetGroupID = fieldValue;
                    break;
                case 35:
                    SensitiveYN = fieldValue;
                    break;
                case 36:
                    DupExists = fieldValue;
                    break;
                case 37:
                    FlaggedBy = fieldValue;
                    break;
                case 38:
                    LevelReported = fieldValue;
                    break;
                case 39:
                    StudentInvolvedYN = fieldValue;
                    break;
                case 40:
                    PrivateYN = fieldValue;
                    break;
                case 41:
                    CreatedDate = fieldValue;
                    break;
                case 42:
                    CreatedTime = fieldValue;
                    break;
                case 43:
                    CreatedID = fieldValue;
                    break;
                case 44:
                    ModifiedDate = fieldValue;
                    break;
                case 45:
                    ModifiedTime = fieldValue;
                    break;
                case 46:
                    ModifiedID = fieldValue;
                    break;
                case 47:
                    IbrVersion = fieldValue;
                    break;
                case 48:
                    ClearyReportingOnly = fieldValue;
                    break;
                case 49:
                    IncidentCategoryCode = fieldValue;
                    break;
                case 50:
                    ExcludeFromDataShare = fieldValue;
                    break;
                case 51:
                    ExcludeOfficerInfoDataShare = fieldValue;
                    break;
                case 52:
                    ReasonForStatus = fieldValue;
                    break;
                case 53:
                    LESafetyInvolvedYN = fieldValue;
                    break;
                case 54:
                    VoidedYN = fieldValue;
                    break;
                case 55:
                    VoidReason = fieldValue;
                    break;
                case 56:
                    HideCaseActivity = fieldValue;
                    break;
                case 57:
                    UseOfForceYN = fieldValue;
                    break;
                case 58:
                    OrganizedGroupYN = fieldValue;
                    break;
                case 59:
                    ClearedBySuicideYN = fieldValue;
                    break;
                case 60:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears a record by setting all fields to string.Empty
        /// </summary>
        public void tClearRec() {
            // Sends an empty string through every setter, so the result depends on the trim mode.
            // With trimming off, GetAutoTrimmedField pads, so Status becomes one space and
            // IncidentNum twenty spaces. With trimming on, each field ends up as an empty string.
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the object by copying contents of the specified data structure.
        /// </summary>
        /// <param name="sourceRecObj">the object which contains the content to be copied</param>
        public void tClone(Object sourceRecObj) {
            // Copies by way of the text record. The source's tRecBuffer getter builds its 342
            // characters, and this instance's setter parses them. Every value therefore passes
            // through this instance's setters and takes on this instance's trim mode, not the
            // source's.
            try {
                if (sourceRecObj != null) {
                    // Compares only the simple type name, without the namespace. A subclass
                    // instance reports its own name and is treated as a mismatch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // The property is looked up on this instance's type but read from the
                        // source. If the source is a different type that merely shares the name,
                        // the call throws and the catch below clears this instance.
                        this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        // An empty record clears this instance rather than leaving it unchanged.
                        // The first GetField call fails on the empty text, so every field receives
                        // an empty value, which its setter then pads or trims.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else {
                    // A null source is cleared the same way as a mismatched type.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch {
                // Any exception from the reflection call or from the source's getter ends in the
                // same cleared state, so tClone never passes an exception to its caller.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// This function is provided for user simplicity, allows automatic trimming to be assigned or changed easily
        /// </summary>
        public bool AutoTrimFields {
            // Reports the mode that setters will apply on the next assignment.
            get { return _autoTrimFields; }
            set {
                // The flag must change before the round trip below, because the setters run during
                // re-parsing read it.
                _autoTrimFields = value;
                // Assigning the buffer to itself rebuilds the text from the current values and
                // parses it back through every setter, so the new mode also applies to values
                // already stored. For example, CallNum "AB" padded to 15 becomes "AB" when
                // trimming is switched on. It becomes "AB" plus 13 spaces again when trimming is
                // switched off.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Field numbers run from 0 to tFieldCount - 1. The loops compare a short counter against
        /// this int, so 61 gives indexes 0 to 60.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Passed to GetRecord as the minimum width of the built text.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Text form of the whole record. Reading it always gives exactly 342 characters, because
        /// each stored value is at most its field length and is padded to that length. Assigning it
        /// accepts text of any length but reads no further than the first 342 characters.
        /// </summary>
        public String tRecBuffer {
            get {
                String entireBuffer = string.Empty;

                // Empties _recordToBuild so text from an earlier read is not prefixed to this one.
                this.PrepAddToRecord();
                // Appends fields in number order 0 to 60, which puts each one at the offset listed
                // by tFieldStartPosition.
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Padding happens here, not in AddToRecord, which gets -1 and so appends
                        // the text unchanged. A trimmed value such as an empty Status becomes one
                        // space here, which keeps every later field aligned.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else {
                        if (tFieldName(i) == "VarPortion") {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // With every field padded, the build is already 342 characters, so GetRecord
                // returns it as it is. Its padding branch only matters for a shorter build.
                entireBuffer = this.GetRecord(tFixedRecLen);

                return entireBuffer;
            }
            set {
                // Stores the incoming text and resets the cursor to position 1 before any slicing
                // begins.
                this.PrepGetField(value);
                // Reads fields in the same order they are written, each taking its length from the
                // cursor. A short record fills only the fields that fit completely; the field that
                // runs past the end and all later fields get empty values. For example, a
                // 100-character record fills fields 0 to 11, which end at offset 97, and clears
                // field 12 onward.
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Each slice passes through the field's setter. With trimming on, "AB"
                        // plus 13 spaces in CallNum is stored as "AB".
                        this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else {
                        if (tFieldName(i) == "VarPortion") {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }

        #endregion Field Accessors
        #endregion Methods

        #region Standard Field Accessor Implementation

        // Accessor for IncidentNum
        public string IncidentNum {
            get {
                // Getters return the stored text unchanged. Any trimming or padding happened at
                // assignment, so the form seen here reflects the trim mode in force at that
                // moment.
                return this._incidentNum;
            }
            // A value over 20 characters is cut to its first 20 and skips GetAutoTrimmedField, so
            // it is not trimmed even with AutoTrimFields on. For example, a space followed by 20
            // digits is stored as the space plus the first 19 digits. A null value throws at the
            // Length check.
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(0)) {
                    this._incidentNum = value.Substring(0, this.tFieldLength(0));
                }
                else {
                    // A value that fits goes through GetAutoTrimmedField. With trimming off, "A12"
                    // becomes "A12" plus 17 spaces; with it on, "  A12 " becomes "A12".
                    this._incidentNum = GetAutoTrimmedField(value, this.tFieldLength(0));
                }
            }
        }

        // Accessor for CallNum
        public string CallNum {
            get {
                return this._callNum;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(1)) {
                    // CallNum is 15 wide, so a 16-character value loses its last character. The
                    // cut happens before any trim, so spaces inside the first 15 characters remain
                    // even with trimming on.
                    this._callNum = value.Substring(0, this.tFieldLength(1));
                }
                else {
                    this._callNum = GetAutoTrimmedField(value, this.tFieldLength(1));
                }
            }
        }

        // Accessor for IncidentDate
        public string IncidentDate {
            get {
                return this._incidentDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(2)) {
                    this._incidentDate = value.Substring(0, this.tFieldLength(2));
                }
                else {
                    // A value of exactly 8 characters is not truncated. It goes through
                    // GetAutoTrimmedField, where padding adds nothing and trimming removes only
                    // surrounding whitespace.
                    this._incidentDate = GetAutoTrimmedField(value, this.tFieldLength(2));
                }
            }
        }

        // Accessor for IncidentTime
        public string IncidentTime {
            get {
                return this._incidentTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(3)) {
                    this._incidentTime = value.Substring(0, this.tFieldLength(3));
                }
                else {
                    // In this four-character field, a three-character value such as "930" is
                    // stored as "930 " when trimming is off, with the padding on the right.
                    this._incidentTime = GetAutoTrimmedField(value, this.tFieldLength(3));
                }
            }
        }

        // Accessor for ReportDate
        public string ReportDate {
            get {
                return this._reportDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(4)) {
                    this._reportDate = value.Substring(0, this.tFieldLength(4));
                }
                else {
                    this._reportDate = GetAutoTrimmedField(value, this.tFieldLength(4));
                }
            }
        }

        // Accessor for ReportTime
        public string ReportTime {
            get {
                return this._reportTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(5)) {
                    this._reportTime = value.Substring(0, this.tFieldLength(5));
                }
                else {
                    this._reportTime = GetAutoTrimmedField(value, this.tFieldLength(5));
                }
            }
        }

        // Accessor for OccuredFromDate
        public string OccuredFromDate {
            get {
                return this._occuredFromDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(6)) {
                    this._occuredFromDate = value.Substring(0, this.tFieldLength(6));
                }
                else {
                    this._occuredFromDate = GetAutoTrimmedField(value, this.tFieldLength(6));
                }
            }
        }

        // Accessor for OccuredFromTime
        public string OccuredFromTime {
            get {
                return this._occuredFromTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(7)) {
                    this._occuredFromTime = value.Substring(0, this.tFieldLength(7));
                }
                else {
                    this._occuredFromTime = GetAutoTrimmedField(value, this.tFieldLength(7));
                }
            }
        }

        // Accessor for OccuredToDate
        public string OccuredToDate {
            get {
                return this._occuredToDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(8)) {
                    this._occuredToDate = value.Substring(0, this.tFieldLength(8));
                }
                else {
                    this._occuredToDate = GetAutoTrimmedField(value, this.tFieldLength(8));
                }
            }
        }

        // Accessor for OccuredToTime
        public string OccuredToTime {
            get {
                return this._occuredToTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(9)) {
                    this._occuredToTime = value.Substring(0, this.tFieldLength(9));
                }
                else {
                    this._occuredToTime = GetAutoTrimmedField(value, this.tFieldLength(9));
                }
            }
        }

        // Accessor for ReportingID
        public string ReportingID {
            get {
                return this._reportingID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(10)) {
                    // Identifier fields like this one are 7 wide, so an 8-character value keeps
                    // its first 7 characters.
                    this._reportingID = value.Substring(0, this.tFieldLength(10));
                }
                else {
                    this._reportingID = GetAutoTrimmedField(value, this.tFieldLength(10));
                }
            }
        }

        // Accessor for AssistingID
        public string AssistingID {
            get {
                return this._assistingID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(11)) {
                    this._assistingID = value.Substring(0, this.tFieldLength(11));
                }
                else {
                    this._assistingID = GetAutoTrimmedField(value, this.tFieldLength(11));
                }
            }
        }

        // Accessor for ApprovingID
        public string ApprovingID {
            get {
                return this._approvingID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(12)) {
                    this._approvingID = value.Substring(0, this.tFieldLength(12));
                }
                else {
                    this._approvingID = GetAutoTrimmedField(value, this.tFieldLength(12));
                }
            }
        }

        // Accessor for ApprovalDate
        public string ApprovalDate {
            get {
                return this._approvalDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(13)) {
                    this._approvalDate = value.Substring(0, this.tFieldLength(13));
                }
                else {
                    this._approvalDate = GetAutoTrimmedField(value, this.tFieldLength(13));
                }
            }
        }

        // Accessor for DetectiveID
        public string DetectiveID {
            get {
                return this._detectiveID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(14)) {
                    this._detectiveID = value.Substring(0, this.tFieldLength(14));
                }
                else {
                    this._detectiveID = GetAutoTrimmedField(value, this.tFieldLength(14));
                }
            }
        }

        // Accessor for AssignedDetectiveDate
        public string AssignedDetectiveDate {
            get {
                return this._assignedDetectiveDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(15)) {
                    this._assignedDetectiveDate = value.Substring(0, this.tFieldLength(15));
                }
                else {
                    this._assignedDetectiveDate = GetAutoTrimmedField(value, this.tFieldLength(15));
                }
            }
        }

        // Accessor for Status
        public string Status {
            get {
                return this._status;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(16)) {
                    // "XY" is stored as "X". An empty value becomes a single space unless trimming
                    // is on.
                    this._status = value.Substring(0, this.tFieldLength(16));
                }
                else {
                    this._status = GetAutoTrimmedField(value, this.tFieldLength(16));
                }
            }
        }

        // Accessor for StatusDate
        public string StatusDate {
            get {
                return this._statusDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(17)) {
                    this._statusDate = value.Substring(0, this.tFieldLength(17));
                }
                else {
                    this._statusDate = GetAutoTrimmedField(value, this.tFieldLength(17));
                }
            }
        }

        // Accessor for ExceptionalClearing
        public string ExceptionalClearing {
            get {
                return this._exceptionalClearing;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(18)) {
                    this._exceptionalClearing = value.Substring(0, this.tFieldLength(18));
                }
                else {
                    this._exceptionalClearing = GetAutoTrimmedField(value, this.tFieldLength(18));
                }
            }
        }

        // Accessor for ClearingDate
        public string ClearingDate {
            get {
                return this._clearingDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(19)) {
                    this._clearingDate = value.Substring(0, this.tFieldLength(19));
                }
                else {
                    this._clearingDate = GetAutoTrimmedField(value, this.tFieldLength(19));
                }
            }
        }

        // Accessor for OutOfDepartId
        public string OutOfDepartId {
            get {
                return this._outOfDepartId;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(20)) {
                    // OutOfDepartId covers offsets 145 to 154, so anything past 10 characters is
                    // dropped.
                    this._outOfDepartId = value.Substring(0, this.tFieldLength(20));
                }
                else {
                    this._outOfDepartId = GetAutoTrimmedField(value, this.tFieldLength(20));
                }
            }
        }

        // Accessor for Unused
        public string Unused {
            get {
                return this._unused;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(21)) {
                    this._unused = value.Substring(0, this.tFieldLength(21));
                }
                else {
                    // Values stored here still take their full 11 characters in tRecBuffer, so
                    // assigning or clearing this field never moves fields 22 to 60.
                    this._unused = GetAutoTrimmedField(value, this.tFieldLength(21));
                }
            }
        }

        // Accessor for IBRreported
        public string IBRreported {
            get {
                return this._iBRreported;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(22)) {
                    this._iBRreported = value.Substring(0, this.tFieldLength(22));
                }
                else {
                    this._iBRreported = GetAutoTrimmedField(value, this.tFieldLength(22));
                }
            }
        }

        // Accessor for IBRmodified
        public string IBRmodified {
            get {
                return this._iBRmodified;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(23)) {
                    this._iBRmodified = value.Substring(0, this.tFieldLength(23));
                }
                else {
                    this._iBRmodified = GetAutoTrimmedField(value, this.tFieldLength(23));
                }
            }
        }

        // Accessor for DomesticYN
        public string DomesticYN {
            get {
                return this._domesticYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(24)) {
                    this._domesticYN = value.Substring(0, this.tFieldLength(24));
                }
                else {
                    // One character wide. The setter accepts any character, so a value such as
                    // "Yes" is stored as "Y".
                    this._domesticYN = GetAutoTrimmedField(value, this.tFieldLength(24));
                }
            }
        }

        // Accessor for GangRelatedYN
        public string GangRelatedYN {
            get {
                return this._gangRelatedYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(25)) {
                    this._gangRelatedYN = value.Substring(0, this.tFieldLength(25));
                }
                else {
                    this._gangRelatedYN = GetAutoTrimmedField(value, this.tFieldLength(25));
                }
            }
        }

        // Accessor for JuvenilesYN
        public string JuvenilesYN {
            get {
                return this._juvenilesYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(26)) {
                    this._juvenilesYN = value.Substring(0, this.tFieldLength(26));
                }
                else {
                    this._juvenilesYN = GetAutoTrimmedField(value, this.tFieldLength(26));
                }
            }
        }

        // Accessor for SexCrimesYN
        public string SexCrimesYN {
            get {
                return this._sexCrimesYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(27)) {
                    this._sexCrimesYN = value.Substring(0, this.tFieldLength(27));
                }
                else {
                    this._sexCrimesYN = GetAutoTrimmedField(value, this.tFieldLength(27));
                }
            }
        }

        // Accessor for FollowupCode
        public string FollowupCode {
            get {
                return this._followupCode;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(28)) {
                    // FollowupCode is two characters wide, so "ABC" becomes "AB" and "A" becomes
                    // "A " when trimming is off.
                    this._followupCode = value.Substring(0, this.tFieldLength(28));
                }
                else {
                    this._followupCode = GetAutoTrimmedField(value, this.tFieldLength(28));
                }
            }
        }

        // Accessor for NHSPORI
        public string NHSPORI {
            get {
                return this._nHSPORI;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(29)) {
                    // Ten characters at offsets 188 to 197. Spaces inside the value survive
                    // trimming, since Trim removes whitespace only from the ends.
                    this._nHSPORI = value.Substring(0, this.tFieldLength(29));
                }
                else {
                    this._nHSPORI = GetAutoTrimmedField(value, this.tFieldLength(29));
                }
            }
        }

        // Accessor for Troop
        public string Troop {
            get {
                return this._troop;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(30)) {
                    // Troop is three wide, and so is Barracks below, so "ABCD" keeps "ABC".
                    this._troop = value.Substring(0, this.tFieldLength(30));
                }
                else {
                    this._troop = GetAutoTrimmedField(value, this.tFieldLength(30));
                }
            }
        }

        // Accessor for Barracks
        public string Barracks {
            get {
                return this._barracks;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(31)) {
                    this._barracks = value.Substring(0, this.tFieldLength(31));
                }
                else {
                    this._barracks = GetAutoTrimmedField(value, this.tFieldLength(31));
                }
            }
        }

        // Accessor for FollowUpEntered
        public string FollowUpEntered {
            get {
                return this._followUpEntered;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(32)) {
                    this._followUpEntered = value.Substring(0, this.tFieldLength(32));
                }
                else {
                    this._followUpEntered = GetAutoTrimmedField(value, this.tFieldLength(32));
                }
            }
        }

        // Accessor for FollowUpCompleted
        public string FollowUpCompleted {
            get {
                return this._followUpCompleted;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(33)) {
                    this._followUpCompleted = value.Substring(0, this.tFieldLength(33));
                }
                else {
                    this._followUpCompleted = GetAutoTrimmedField(value, this.tFieldLength(33));
                }
            }
        }

        // Accessor for DetGroupID
        public string DetGroupID {
            get {
                return this._detGroupID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(34)) {
                    this._detGroupID = value.Substring(0, this.tFieldLength(34));
                }
                else {
                    // DetGroupID is four wide at offsets 220 to 223; a five-character value loses
                    // its last character.
                    this._detGroupID = GetAutoTrimmedField(value, this.tFieldLength(34));
                }
            }
        }

        // Accessor for SensitiveYN
        public string SensitiveYN {
            get {
                return this._sensitiveYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(35)) {
                    this._sensitiveYN = value.Substring(0, this.tFieldLength(35));
                }
                else {
                    this._sensitiveYN = GetAutoTrimmedField(value, this.tFieldLength(35));
                }
            }
        }

        // Accessor for DupExists
        public string DupExists {
            get {
                return this._dupExists;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(36)) {
                    this._dupExists = value.Substring(0, this.tFieldLength(36));
                }
                else {
                    this._dupExists = GetAutoTrimmedField(value, this.tFieldLength(36));
                }
            }
        }

        // Accessor for FlaggedBy
        public string FlaggedBy {
            get {
                return this._flaggedBy;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(37)) {
                    // Seven characters at offsets 226 to 232, the same width as the other
                    // identifier fields.
                    this._flaggedBy = value.Substring(0, this.tFieldLength(37));
                }
                else {
                    this._flaggedBy = GetAutoTrimmedField(value, this.tFieldLength(37));
                }
            }
        }

        // Accessor for LevelReported
        public string LevelReported {
            get {
                return this._levelReported;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(38)) {
                    this._levelReported = value.Substring(0, this.tFieldLength(38));
                }
                else {
                    this._levelReported = GetAutoTrimmedField(value, this.tFieldLength(38));
                }
            }
        }

        // Accessor for StudentInvolvedYN
        public string StudentInvolvedYN {
            get {
                return this._studentInvolvedYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(39)) {
                    this._studentInvolvedYN = value.Substring(0, this.tFieldLength(39));
                }
                else {
                    this._studentInvolvedYN = GetAutoTrimmedField(value, this.tFieldLength(39));
                }
            }
        }

        // Accessor for PrivateYN
        public string PrivateYN {
            get {
                return this._privateYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(40)) {
                    this._privateYN = value.Substring(0, this.tFieldLength(40));
                }
                else {
                    this._privateYN = GetAutoTrimmedField(value, this.tFieldLength(40));
                }
            }
        }

        // Accessor for CreatedDate
        public string CreatedDate {
            get {
                return this._createdDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(41)) {
                    this._createdDate = value.Substring(0, this.tFieldLength(41));
                }
                else {
                    // Same 8-character width as the other date-named fields; the setter checks
                    // only length, not content.
                    this._createdDate = GetAutoTrimmedField(value, this.tFieldLength(41));
                }
            }
        }

        // Accessor for CreatedTime
        public string CreatedTime {
            get {
                return this._createdTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(42)) {
                    this._createdTime = value.Substring(0, this.tFieldLength(42));
                }
                else {
                    this._createdTime = GetAutoTrimmedField(value, this.tFieldLength(42));
                }
            }
        }

        // Accessor for CreatedID
        public string CreatedID {
            get {
                return this._createdID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(43)) {
                    this._createdID = value.Substring(0, this.tFieldLength(43));
                }
                else {
                    this._createdID = GetAutoTrimmedField(value, this.tFieldLength(43));
                }
            }
        }

        // Accessor for ModifiedDate
        public string ModifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(44)) {
                    this._modifiedDate = value.Substring(0, this.tFieldLength(44));
                }
                else {
                    this._modifiedDate = GetAutoTrimmedField(value, this.tFieldLength(44));
                }
            }
        }

        // Accessor for ModifiedTime
        public string ModifiedTime {
            get {
                return this._modifiedTime;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(45)) {
                    this._modifiedTime = value.Substring(0, this.tFieldLength(45));
                }
                else {
                    this._modifiedTime = GetAutoTrimmedField(value, this.tFieldLength(45));
                }
            }
        }

        // Accessor for ModifiedID
        public string ModifiedID {
            get {
                return this._modifiedID;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(46)) {
                    this._modifiedID = value.Substring(0, this.tFieldLength(46));
                }
                else {
                    // Seven wide. The value is cut, not rejected, so an overlong identifier is
                    // silently shortened.
                    this._modifiedID = GetAutoTrimmedField(value, this.tFieldLength(46));
                }
            }
        }

        // Accessor for IbrVersion
        public string IbrVersion {
            get {
                return this._ibrVersion;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(47)) {
                    this._ibrVersion = value.Substring(0, this.tFieldLength(47));
                }
                else {
                    this._ibrVersion = GetAutoTrimmedField(value, this.tFieldLength(47));
                }
            }
        }

        // Accessor for ClearyReportingOnly
        public string ClearyReportingOnly {
            get {
                return this._clearyReportingOnly;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(48)) {
                    this._clearyReportingOnly = value.Substring(0, this.tFieldLength(48));
                }
                else {
                    this._clearyReportingOnly = GetAutoTrimmedField(value, this.tFieldLength(48));
                }
            }
        }

        // Accessor for IncidentCategoryCode
        public string IncidentCategoryCode {
            get {
                return this._incidentCategoryCode;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(49)) {
                    // Four characters at offsets 276 to 279; "12345" becomes "1234".
                    this._incidentCategoryCode = value.Substring(0, this.tFieldLength(49));
                }
                else {
                    this._incidentCategoryCode = GetAutoTrimmedField(value, this.tFieldLength(49));
                }
            }
        }

        // Accessor for ExcludeFromDataShare
        public string ExcludeFromDataShare {
            get {
                return this._excludeFromDataShare;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(50)) {
                    this._excludeFromDataShare = value.Substring(0, this.tFieldLength(50));
                }
                else {
                    this._excludeFromDataShare = GetAutoTrimmedField(value, this.tFieldLength(50));
                }
            }
        }

        // Accessor for ExcludeOfficerInfoDataShare
        public string ExcludeOfficerInfoDataShare {
            get {
                return this._excludeOfficerInfoDataShare;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(51)) {
                    this._excludeOfficerInfoDataShare = value.Substring(0, this.tFieldLength(51));
                }
                else {
                    this._excludeOfficerInfoDataShare = GetAutoTrimmedField(value, this.tFieldLength(51));
                }
            }
        }

        // Accessor for ReasonForStatus
        public string ReasonForStatus {
            get {
                return this._reasonForStatus;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(52)) {
                    // Three characters at offsets 282 to 284, the same width as VoidReason.
                    this._reasonForStatus = value.Substring(0, this.tFieldLength(52));
                }
                else {
                    this._reasonForStatus = GetAutoTrimmedField(value, this.tFieldLength(52));
                }
            }
        }

        // Accessor for LESafetyInvolvedYN
        public string LESafetyInvolvedYN {
            get {
                return this._lESafetyInvolvedYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(53)) {
                    this._lESafetyInvolvedYN = value.Substring(0, this.tFieldLength(53));
                }
                else {
                    this._lESafetyInvolvedYN = GetAutoTrimmedField(value, this.tFieldLength(53));
                }
            }
        }

        // Accessor for VoidedYN
        public string VoidedYN {
            get {
                return this._voidedYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(54)) {
                    this._voidedYN = value.Substring(0, this.tFieldLength(54));
                }
                else {
                    this._voidedYN = GetAutoTrimmedField(value, this.tFieldLength(54));
                }
            }
        }

        // Accessor for VoidReason
        public string VoidReason {
            get {
                return this._voidReason;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(55)) {
                    // Three characters at offsets 287 to 289; "ABCD" is stored as "ABC".
                    this._voidReason = value.Substring(0, this.tFieldLength(55));
                }
                else {
                    this._voidReason = GetAutoTrimmedField(value, this.tFieldLength(55));
                }
            }
        }

        // Accessor for HideCaseActivity
        public string HideCaseActivity {
            get {
                return this._hideCaseActivity;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(56)) {
                    this._hideCaseActivity = value.Substring(0, this.tFieldLength(56));
                }
                else {
                    this._hideCaseActivity = GetAutoTrimmedField(value, this.tFieldLength(56));
                }
            }
        }

        // Accessor for UseOfForceYN
        public string UseOfForceYN {
            get {
                return this._useOfForceYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(57)) {
                    this._useOfForceYN = value.Substring(0, this.tFieldLength(57));
                }
                else {
                    this._useOfForceYN = GetAutoTrimmedField(value, this.tFieldLength(57));
                }
            }
        }

        // Accessor for OrganizedGroupYN
        public string OrganizedGroupYN {
            get {
                return this._organizedGroupYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(58)) {
                    this._organizedGroupYN = value.Substring(0, this.tFieldLength(58));
                }
                else {
                    this._organizedGroupYN = GetAutoTrimmedField(value, this.tFieldLength(58));
                }
            }
        }

        // Accessor for ClearedBySuicideYN
        public string ClearedBySuicideYN {
            get {
                return this._clearedBySuicideYN;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(59)) {
                    this._clearedBySuicideYN = value.Substring(0, this.tFieldLength(59));
                }
                else {
                    this._clearedBySuicideYN = GetAutoTrimmedField(value, this.tFieldLength(59));
                }
            }
        }

        // Accessor for Filler
        public string Filler {
            get {
                return this._filler;
            }
            set {
                // if the length exceeds the field length, truncate.
                if (value.Length > this.tFieldLength(60)) {
                    // Filler is 48 wide, so only values longer than 48 characters are cut here.
                    this._filler = value.Substring(0, this.tFieldLength(60));
                }
                else {
                    // With trimming off, an empty Filler becomes 48 spaces, which is also how
                    // tClearRec leaves it.
                    this._filler = GetAutoTrimmedField(value, this.tFieldLength(60));
                }
            }
        }
        #endregion Standard Field Accessor Implementation

        #region Implement Helper Functions

        /// <summary>
        /// This function is provided for user simplicity, handles automatic field trimming if enabled
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // The mode is read at each assignment and is not stored with the value, which is why
            // changing AutoTrimFields has to re-run every setter.
            if (this._autoTrimFields) {
                // Trim removes whitespace at both ends, so leading spaces are lost too: "  7 "
                // becomes "7". The result can be empty and is padded back to full width only when
                // tRecBuffer is read.
                return fieldValue.Trim();
            }
            else {
                // PadRight never shortens, and the setters call this only with values no longer
                // than fieldLength. The result is therefore exactly fieldLength characters.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before a series of AddToRecord calls; it is the only place _recordToBuild is
        /// reset.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(String field, short fieldLength) {
            // A positive length pads the piece to that width but never cuts a longer one. Zero or
            // a negative value, which tRecBuffer passes, appends the text as given.
            if (fieldLength > 0) {
                _recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else {
                _recordToBuild = this._recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord) {
            // Starts a left-to-right read of entireRecord. GetField depends on this having run,
            // because only this method resets the cursor.
            _recordToSplit = entireRecord;
            // The cursor is one-based, and GetField subtracts one when it calls Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less takes everything from the cursor to the end.
        /// </summary>
        private string GetField(short fieldLength) {
            String field = string.Empty;

            try {
                // Once the cursor is -1, this test fails and every later call returns an empty
                // string without touching the record.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // After field 0 the cursor is 21, so field 1 is read as Substring(20, 15),
                        // which covers offsets 20 to 34.
                        field = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        _nextStartField = (short) (this._nextStartField + fieldLength);
                        // Moving past the last character means the record is used up. A
                        // 342-character record leaves the cursor at 343 after Filler, so it
                        // becomes -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // Takes the rest of the record and closes the cursor, so nothing can be
                        // read after this piece.
                        field = _recordToSplit.Substring(this._nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                // Substring throws when fewer than fieldLength characters remain, or when the
                // stored record is null. The partial slice is dropped, an empty string is returned
                // and the cursor is closed, so every later field is empty as well.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Returns the built text padded with spaces to at least smallestLength. A longer build
        /// comes back whole rather than cut.
        /// </summary>
        private string GetRecord(short smallestLength) {
            String wholeRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // PadRight already gives exactly smallestLength characters, so the Substring
                    // removes nothing. For example, a 300-character build with a minimum of 342
                    // gains 42 trailing spaces.
                    wholeRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    wholeRecord = _recordToBuild;
                }
            }
            else {
                // A build of 342 characters or more, which is what tRecBuffer produces, is
                // returned as it is.
                wholeRecord = _recordToBuild;
            }

            return wholeRecord;
        }

        #endregion Implement Helper Functions
    }
}
