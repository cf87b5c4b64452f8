using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The Dispatch object contains all of the attributes and methods necessary to
	/// facilitate transferring and manipulating Dispatch data in the Zalvero
	/// communications system.
	/// </summary>
	[Serializable]
	public class Dispatch : IDisposable, IZalveroCommonObject
	{
		/// <summary>DispatchDALC key numbers.</summary>
		public enum DispatchKeyIndex : short { CallNum = 0, External = 9 }

        #region Disposed flag
        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        bool _disposed = false;
        #endregion

        #region Record layout settings
        /// <summary>
        /// Must equal the sum of all 89 field widths. Filler starts at 614 and is 14 wide, so 614 +
        /// 14 = 628. A record built by tRecBuffer is padded to at least this length.
        /// </summary>
        private short _fixedRecordLength = 628;
        /// <summary>
        /// Must match the number of cases in the field tables (0 to 88). The build, parse and clear
        /// loops all run from 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 89;
        /// <summary>
        /// When false, the setters pad stored values to their field width. When true, they trim
        /// them.
        /// </summary>
        private bool _autoTrimFields = false;
        #endregion

        #region Version 1.0.3090.24109

        #region Record buffer state used by tRecBuffer
        /// <summary>
        /// Parse state: the record being split, and a 1-based read cursor into it.
        /// </summary>
        private string _recordToSplit = "";
        /// <summary>
        /// A cursor of -1 means the record is used up, and every later GetField call returns "".
        /// </summary>
        private short _nextStartField= 0;
        /// <summary>
        /// Collects the record while tRecBuffer is being read.
        /// </summary>
        private string _recordToBuild = "";
        #endregion

        #region Field storage
        private string _callNum = "";
        private string _troop = "";
        private string _barracks = "";
        private string _callDate = "";
        private string _callTime = "";
        private string _source = "";
        private string _duplicateCalls = "";
        private string _reasonCode = "";
        private string _reasonText = "";
        private string _priority = "";
        private string _callTakerID = "";
        private string _actionCode = "";
        private string _rollYN = "";
        private string _policeYN = "";
        private string _fireYN = "";
        private string _eMSYN = "";
        private string _requestPageYN = "";
        private string _completeYN = "";
        private string _foundedYN = "";
        private string _downLoadedYN = "";
        private string _fireIncidents_NotUsed = "";
        private string _jurisdiction = "";
        private string _streetNum = "";
        private string _streetName = "";
        private string _streetSuf = "";
        private string _streetApt = "";
        private string _iStreetNum = "";
        private string _iStreetName = "";
        private string _iStreetSuf = "";
        private string _iStreetApt = "";
        private string _location = "";
        private string _siteNum = "";
        private string _district = "";
        private string _zone = "";
        private string _sRA = "";
        private string _reportingType = "";
        private string _reportingShift = "";
        private string _reportingCode = "";
        private string _officer1 = "";
        private string _officer2 = "";
        private string _boxAlarm = "";
        private string _arrests_NotUsed = "";
        private string _accidents_NotUsed = "";
        private string _incidents_NotUsed = "";
        private string _fireAlarmNum = "";
        private string _zoneNum = "";
        private string _deviceNum = "";
        private string _hazardYN = "";
        private string _fieldInterviews_NotUsed = "";
        private string _modifiedDate = "";
        private string _modifiedTime = "";
        private string _modifiedID = "";
        private string _createdDate = "";
        private string _createdTime = "";
        private string _closedByID = "";
        private string _actionByID = "";
        private string _hubOrgCallNum = "";
        private string _combinedToCallNum = "";
        private string _finalizedID = "";
        private string _eMS_NotUsed = "";
        private string _citations_NotUsed = "";
        private string _mergedByID = "";
        private string _createdSec = "";
        private string _notUsed1 = "";
        private string _notUsed2 = "";
        private string _notUsed3 = "";
        private string _infrontYN = "";
        private string _lockedByID = "";
        private string _supervisoryReview = "";
        private string _primaryOfficer = "";
        private string _latitude = "";
        private string _longitude = "";
        private string _elevation = "";
        private string _confidence = "";
        private string _uncertainty = "";
        private string _closedDate = "";
        private string _closedTime = "";
        private string _eMDPerformedYN = "";
        private string _computerName = "";
        private string _serviceArea = "";
        private string _iStreetPreDir = "";
        private string _iStreetPostDir = "";
        private string _streetPreDir = "";
        private string _streetPostDir = "";
        private string _braraVikCACHID = "";
        private string _braraVikStatus = "";
        private string _extAgencyRefNum = "";
        private string _callSec = "";
        private string _filler = "";
        #endregion

        /// <summary>
		/// Dispatch object which contains all of the attributes and methods for
		/// dispatch data.
		/// </summary>
		public Dispatch()
		{
		}

        #region Helper Methods & Properties

        #region Dispose methods
        /// <summary>
		/// Clean up Managed and Unmanaged Resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Clean up managed resources
		/// </summary>
		/// <param name="disposing">Indicates whether or not to clean up managed resources</param>
		private void Dispose(bool disposing)
		{
			// A second call returns here.
			if (_disposed) return;
			_disposed = true;
		}
        #endregion

        #region Record buffer properties
        /// <summary>
		/// Automatically trims strings that are returned by the tRecBuffer instead of padding
		/// them to the field length. False is default and indicates to pad string instead of auto-trim.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				// The flag must be assigned before the round trip below, or the fields would be
				// stored again under the old mode.
				_autoTrimFields = value;

				// Trim and repad to field length
				tRecBuffer = tRecBuffer;
				return;
			}
			get
			{
				return _autoTrimFields;
			}
		}

		/// <summary>
		/// Reading builds the fixed-width record from the fields in field-number order. Writing
		/// splits a record by the same widths, in the same order, back into the fields. Setting ""
		/// or null empties every field, because the very first read already fails.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Empties the build buffer, so a second read does not append to the first.
				PrepAddToRecord();
				for (short x = 0; x <= tFieldCount - 1; x++)
				{   // iterate through all of the fields in this object
					if (tFieldName(x) != "VarPortion")
					{
						// Each value is padded to its width here and passed with length 0, so
						// AddToRecord appends it unchanged. The setters cut every value to its
						// width, so no value is ever longer.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), 0);
					}
					else if (tFieldName(x) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(x), 0);
					}
				}

				// With every field at full width the build is exactly 628 characters, so GetRecord
				// returns it as is.
				return GetRecord(tFixedRecLen);

			}
			set
			{
				// Puts the cursor back on the first character of the new record.
				PrepGetField(value);
				for (short x = 0; x <= tFieldCount - 1; x++)
				{   // iterate through all of the fields in this object
					if (tFieldName(x) != "VarPortion")
					{
						// A field the record is too short to hold in full comes back as "", and so
						// do all fields after it. For example, a 20-character record fills CallNum
						// (0-14) and Troop (15-17), but Barracks onward become empty. Characters
						// past 628 are ignored.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if (tFieldName(x) == "VarPortion")
					{
						tSetFieldValue(x, GetField(0));
					}
				}
			}
		}
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
        #endregion

        #endregion

        #region Version 1.0.3090.24109

        #region Field properties
        /// <summary>
		/// Field CallNum; Data Type -
		/// </summary>
		public string CallNum
		{
			// Field 0, record characters 0-14. This width must match tFieldLength(0) and the start
			// of the next field.
			set
			{   // sets value for this field in object
				// An over-width value is cut and stored as cut, without GetAutoTrimmedField. With
				// auto-trim on, any leading spaces within the first 15 characters therefore stay.
				// A null value throws on Length.
				if (value.Length > 15) {
					_callNum = value.Substring(0, 15);
					return;
				}
				// 15 characters or fewer: padded to 15, or trimmed when AutoTrimFields is on.
				_callNum = GetAutoTrimmedField(value, 15);
			}
			get
			{   // return value for this field in object
				return _callNum;
			}
		}

		/// <summary>
		/// Field Troop; Data Type -
		/// </summary>
		public string Troop
		{
			// Field 1, record characters 15-17.
			set
			{   // sets value for this field in object
				if (value.Length > 3) {
					_troop = value.Substring(0, 3);
					return;
				}
				_troop = GetAutoTrimmedField(value, 3);
			}
			get
			{   // return value for this field in object
				return _troop;
			}
		}

		/// <summary>
		/// Field Barracks; Data Type -
		/// </summary>
		public string Barracks
		{
			// Field 2, record characters 18-20.
			set
			{   // sets value for this field in object
				if (value.Length > 3) {
					_barracks = value.Substring(0, 3);
					return;
				}
				_barracks = GetAutoTrimmedField(value, 3);
			}
			get
			{   // return value for this field in object
				return _barracks;
			}
		}

		/// <summary>
		/// Field CallDate; Data Type -
		/// </summary>
		public string CallDate
		{
			// Field 3, record characters 21-28.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_callDate = value.Substring(0, 8);
					return;
				}
				_callDate = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _callDate;
			}
		}

		/// <summary>
		/// Field CallTime; Data Type -
		/// </summary>
		public string CallTime
		{
			// Field 4, record characters 29-32.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_callTime = value.Substring(0, 4);
					return;
				}
				_callTime = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _callTime;
			}
		}

		/// <summary>
		/// Field Source; Data Type -
		/// </summary>
		public string Source
		{
			// Field 5, record character 33.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_source = value.Substring(0, 1);
					return;
				}
				_source = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _source;
			}
		}

		/// <summary>
		/// Field DuplicateCalls; Data Type -
		/// </summary>
		public string DuplicateCalls
		{
			// Field 6, record characters 34-36.
			set
			{   // sets value for this field in object
				if (value.Length > 3) {
					_duplicateCalls = value.Substring(0, 3);
					return;
				}
				_duplicateCalls = GetAutoTrimmedField(value, 3);
			}
			get
			{   // return value for this field in object
				return _duplicateCalls;
			}
		}

		/// <summary>
		/// Field ReasonCode; Data Type -
		/// </summary>
		public string ReasonCode
		{
			// Field 7, record characters 37-40.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_reasonCode = value.Substring(0, 4);
					return;
				}
				_reasonCode = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _reasonCode;
			}
		}

		/// <summary>
		/// Field ReasonText; Data Type -
		/// </summary>
		public string ReasonText
		{
			// Field 8, record characters 41-70.
			set
			{   // sets value for this field in object
				if (value.Length > 30) {
					_reasonText = value.Substring(0, 30);
					return;
				}
				_reasonText = GetAutoTrimmedField(value, 30);
			}
			get
			{   // return value for this field in object
				return _reasonText;
			}
		}

		/// <summary>
		/// Field Priority; Data Type -
		/// </summary>
		public string Priority
		{
			// Field 9, record character 71.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_priority = value.Substring(0, 1);
					return;
				}
				_priority = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _priority;
			}
		}

		/// <summary>
		/// Field CallTakerID; Data Type -
		/// </summary>
		public string CallTakerID
		{
			// Field 10, record characters 72-78.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_callTakerID = value.Substring(0, 7);
					return;
				}
				_callTakerID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _callTakerID;
			}
		}

		/// <summary>
		/// Field ActionCode; Data Type -
		/// </summary>
		public string ActionCode
		{
			// Field 11, record characters 79-80.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_actionCode = value.Substring(0, 2);
					return;
				}
				_actionCode = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _actionCode;
			}
		}

		/// <summary>
		/// Field RollYN; Data Type -
		/// </summary>
		public string RollYN
		{
			// Field 12, record character 81.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_rollYN = value.Substring(0, 1);
					return;
				}
				_rollYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _rollYN;
			}
		}

		/// <summary>
		/// Field PoliceYN; Data Type -
		/// </summary>
		public string PoliceYN
		{
			// Field 13, record character 82.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_policeYN = value.Substring(0, 1);
					return;
				}
				_policeYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _policeYN;
			}
		}

		/// <summary>
		/// Field FireYN; Data Type -
		/// </summary>
		public string FireYN
		{
			// Field 14, record character 83.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_fireYN = value.Substring(0, 1);
					return;
				}
				_fireYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _fireYN;
			}
		}

		/// <summary>
		/// Field EMSYN; Data Type -
		/// </summary>
		public string EMSYN
		{
			// Field 15, record character 84.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_eMSYN = value.Substring(0, 1);
					return;
				}
				_eMSYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _eMSYN;
			}
		}

		/// <summary>
		/// Field RequestPageYN; Data Type -
		/// </summary>
		public string RequestPageYN
		{
			// Field 16, record character 85.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_requestPageYN = value.Substring(0, 1);
					return;
				}
				_requestPageYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _requestPageYN;
			}
		}

		/// <summary>
		/// Field CompleteYN; Data Type -
		/// </summary>
		public string CompleteYN
		{
			// Field 17, record character 86.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_completeYN = value.Substring(0, 1);
					return;
				}
				_completeYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _completeYN;
			}
		}

		/// <summary>
		/// Field FoundedYN; Data Type -
		/// </summary>
		public string FoundedYN
		{
			// Field 18, record character 87.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_foundedYN = value.Substring(0, 1);
					return;
				}
				_foundedYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _foundedYN;
			}
		}

		/// <summary>
		/// Field DownLoadedYN; Data Type -
		/// </summary>
		public string DownLoadedYN
		{
			// Field 19, record character 88.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_downLoadedYN = value.Substring(0, 1);
					return;
				}
				_downLoadedYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _downLoadedYN;
			}
		}

		/// <summary>
		/// Field FireIncidents_NotUsed; Data Type -
		/// </summary>
		public string FireIncidents_NotUsed
		{
			// Field 20, record characters 89-90.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_fireIncidents_NotUsed = value.Substring(0, 2);
					return;
				}
				_fireIncidents_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _fireIncidents_NotUsed;
			}
		}

		/// <summary>
		/// Field Jurisdiction; Data Type -
		/// </summary>
		public string Jurisdiction
		{
			// Field 21, record characters 91-93.
			set
			{   // sets value for this field in object
				if (value.Length > 3) {
					_jurisdiction = value.Substring(0, 3);
					return;
				}
				_jurisdiction = GetAutoTrimmedField(value, 3);
			}
			get
			{   // return value for this field in object
				return _jurisdiction;
			}
		}

		/// <summary>
		/// Field StreetNum; Data Type -
		/// </summary>
		public string StreetNum
		{
			// Field 22, record characters 94-99.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_streetNum = value.Substring(0, 6);
					return;
				}
				_streetNum = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _streetNum;
			}
		}

		/// <summary>
		/// Field StreetName; Data Type -
		/// </summary>
		public string StreetName
		{
			// Field 23, record characters 100-124.
			set
			{   // sets value for this field in object
				if (value.Length > 25) {
					_streetName = value.Substring(0, 25);
					return;
				}
				_streetName = GetAutoTrimmedField(value, 25);
			}
			get
			{   // return value for this field in object
				return _streetName;
			}
		}

		/// <summary>
		/// Field StreetSuf; Data Type -
		/// </summary>
		public string StreetSuf
		{
			// Field 24, record characters 125-128.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_streetSuf = value.Substring(0, 4);
					return;
				}
				_streetSuf = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _streetSuf;
			}
		}

		/// <summary>
		/// Field StreetApt; Data Type -
		/// </summary>
		public string StreetApt
		{
			// Field 25, record characters 129-133.
			set
			{   // sets value for this field in object
				if (value.Length > 5) {
					_streetApt = value.Substring(0, 5);
					return;
				}
				_streetApt = GetAutoTrimmedField(value, 5);
			}
			get
			{   // return value for this field in object
				return _streetApt;
			}
		}

		/// <summary>
		/// Field IStreetNum; Data Type -
		/// </summary>
		public string IStreetNum
		{
			// Field 26, record characters 134-139.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_iStreetNum = value.Substring(0, 6);
					return;
				}
				_iStreetNum = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _iStreetNum;
			}
		}

		/// <summary>
		/// Field iStreetName; Data Type -
		/// </summary>
		public string iStreetName
		{
			// Field 27, record characters 140-164.
			set
			{   // sets value for this field in object
				if (value.Length > 25) {
					_iStreetName = value.Substring(0, 25);
					return;
				}
				_iStreetName = GetAutoTrimmedField(value, 25);
			}
			get
			{   // return value for this field in object
				return _iStreetName;
			}
		}

		/// <summary>
		/// Field iStreetSuf; Data Type -
		/// </summary>
		public string iStreetSuf
		{
			// Field 28, record characters 165-168.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_iStreetSuf = value.Substring(0, 4);
					return;
				}
				_iStreetSuf = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _iStreetSuf;
			}
		}

		/// <summary>
		/// Field IStreetApt; Data Type -
		/// </summary>
		public string IStreetApt
		{
			// Field 29, record characters 169-173.
			set
			{   // sets value for this field in object
				if (value.Length > 5) {
					_iStreetApt = value.Substring(0, 5);
					return;
				}
				_iStreetApt = GetAutoTrimmedField(value, 5);
			}
			get
			{   // return value for this field in object
				return _iStreetApt;
			}
		}

		/// <summary>
		/// Field Location; Data Type -
		/// </summary>
		public string Location
		{
			// Field 30, record characters 174-218.
			set
			{   // sets value for this field in object
				if (value.Length > 45) {
					_location = value.Substring(0, 45);
					return;
				}
				_location = GetAutoTrimmedField(value, 45);
			}
			get
			{   // return value for this field in object
				return _location;
			}
		}

		/// <summary>
		/// Field SiteNum; Data Type -
		/// </summary>
		public string SiteNum
		{
			// Field 31, record characters 219-228.
			set
			{   // sets value for this field in object
				if (value.Length > 10) {
					_siteNum = value.Substring(0, 10);
					return;
				}
				_siteNum = GetAutoTrimmedField(value, 10);
			}
			get
			{   // return value for this field in object
				return _siteNum;
			}
		}

		/// <summary>
		/// Field District; Data Type -
		/// </summary>
		public string District
		{
			// Field 32, record characters 229-234.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_district = value.Substring(0, 6);
					return;
				}
				_district = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _district;
			}
		}

		/// <summary>
		/// Field Zone; Data Type -
		/// </summary>
		public string Zone
		{
			// Field 33, record characters 235-240.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_zone = value.Substring(0, 6);
					return;
				}
				_zone = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _zone;
			}
		}

		/// <summary>
		/// Field SRA; Data Type -
		/// </summary>
		public string SRA
		{
			// Field 34, record characters 241-246.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_sRA = value.Substring(0, 6);
					return;
				}
				_sRA = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _sRA;
			}
		}

		/// <summary>
		/// Field ReportingType; Data Type -
		/// </summary>
		public string ReportingType
		{
			// Field 35, record character 247.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_reportingType = value.Substring(0, 1);
					return;
				}
				_reportingType = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _reportingType;
			}
		}

		/// <summary>
		/// Field ReportingShift; Data Type -
		/// </summary>
		public string ReportingShift
		{
			// Field 36, record character 248.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_reportingShift = value.Substring(0, 1);
					return;
				}
				_reportingShift = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _reportingShift;
			}
		}

		/// <summary>
		/// Field ReportingCode; Data Type -
		/// </summary>
		public string ReportingCode
		{
			// Field 37, record characters 249-255.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_reportingCode = value.Substring(0, 7);
					return;
				}
				_reportingCode = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _reportingCode;
			}
		}

		/// <summary>
		/// Field Officer1; Data Type -
		/// </summary>
		public string Officer1
		{
			// Field 38, record characters 256-262.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_officer1 = value.Substring(0, 7);
					return;
				}
				_officer1 = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _officer1;
			}
		}

		/// <summary>
		/// Field Officer2; Data Type -
		/// </summary>
		public string Officer2
		{
			// Field 39, record characters 263-269.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_officer2 = value.Substring(0, 7);
					return;
				}
				_officer2 = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _officer2;
			}
		}

		/// <summary>
		/// Field BoxAlarm; Data Type -
		/// </summary>
		public string BoxAlarm
		{
			// Field 40, record characters 270-279.
			set
			{   // sets value for this field in object
				if (value.Length > 10) {
					_boxAlarm = value.Substring(0, 10);
					return;
				}
				_boxAlarm = GetAutoTrimmedField(value, 10);
			}
			get
			{   // return value for this field in object
				return _boxAlarm;
			}
		}

		/// <summary>
		/// Field Arrests_NotUsed; Data Type -
		/// </summary>
		public string Arrests_NotUsed
		{
			// Field 41, record characters 280-281.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_arrests_NotUsed = value.Substring(0, 2);
					return;
				}
				_arrests_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _arrests_NotUsed;
			}
		}

		/// <summary>
		/// Field Accidents_NotUsed; Data Type -
		/// </summary>
		public string Accidents_NotUsed
		{
			// Field 42, record characters 282-283.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_accidents_NotUsed = value.Substring(0, 2);
					return;
				}
				_accidents_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _accidents_NotUsed;
			}
		}

		/// <summary>
		/// Field Incidents_NotUsed; Data Type -
		/// </summary>
		public string Incidents_NotUsed
		{
			// Field 43, record characters 284-285.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_incidents_NotUsed = value.Substring(0, 2);
					return;
				}
				_incidents_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _incidents_NotUsed;
			}
		}

		/// <summary>
		/// Field FireAlarmNum; Data Type -
		/// </summary>
		public string FireAlarmNum
		{
			// Field 44, record characters 286-287.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_fireAlarmNum = value.Substring(0, 2);
					return;
				}
				_fireAlarmNum = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _fireAlarmNum;
			}
		}

		/// <summary>
		/// Field ZoneNum; Data Type -
		/// </summary>
		public string ZoneNum
		{
			// Field 45, record characters 288-297.
			set
			{   // sets value for this field in object
				if (value.Length > 10) {
					_zoneNum = value.Substring(0, 10);
					return;
				}
				_zoneNum = GetAutoTrimmedField(value, 10);
			}
			get
			{   // return value for this field in object
				return _zoneNum;
			}
		}

		/// <summary>
		/// Field DeviceNum; Data Type -
		/// </summary>
		public string DeviceNum
		{
			// Field 46, record characters 298-307.
			set
			{   // sets value for this field in object
				if (value.Length > 10) {
					_deviceNum = value.Substring(0, 10);
					return;
				}
				_deviceNum = GetAutoTrimmedField(value, 10);
			}
			get
			{   // return value for this field in object
				return _deviceNum;
			}
		}

		/// <summary>
		/// Field HazardYN; Data Type -
		/// </summary>
		public string HazardYN
		{
			// Field 47, record character 308.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_hazardYN = value.Substring(0, 1);
					return;
				}
				_hazardYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _hazardYN;
			}
		}

		/// <summary>
		/// Field FieldInterviews_NotUsed; Data Type -
		/// </summary>
		public string FieldInterviews_NotUsed
		{
			// Field 48, record characters 309-310.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_fieldInterviews_NotUsed = value.Substring(0, 2);
					return;
				}
				_fieldInterviews_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _fieldInterviews_NotUsed;
			}
		}

		/// <summary>
		/// Field ModifiedDate; Data Type -
		/// </summary>
		public string ModifiedDate
		{
			// Field 49, record characters 311-318.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
					return;
				}
				_modifiedDate = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _modifiedDate;
			}
		}

		/// <summary>
		/// Field ModifiedTime; Data Type -
		/// </summary>
		public string ModifiedTime
		{
			// Field 50, record characters 319-322.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0, 4);
					return;
				}
				_modifiedTime = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _modifiedTime;
			}
		}

		/// <summary>
		/// Field ModifiedID; Data Type -
		/// </summary>
		public string ModifiedID
		{
			// Field 51, record characters 323-329.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
					return;
				}
				_modifiedID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _modifiedID;
			}
		}

		/// <summary>
		/// Field CreatedDate; Data Type -
		/// </summary>
		public string CreatedDate
		{
			// Field 52, record characters 330-337.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
					return;
				}
				_createdDate = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _createdDate;
			}
		}

		/// <summary>
		/// Field CreatedTime; Data Type -
		/// </summary>
		public string CreatedTime
		{
			// Field 53, record characters 338-341.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_createdTime = value.Substring(0, 4);
					return;
				}
				_createdTime = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _createdTime;
			}
		}

		/// <summary>
		/// Field ClosedByID; Data Type -
		/// </summary>
		public string ClosedByID
		{
			// Field 54, record characters 342-348.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_closedByID = value.Substring(0, 7);
					return;
				}
				_closedByID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _closedByID;
			}
		}

		/// <summary>
		/// Field ActionByID; Data Type -
		/// </summary>
		public string ActionByID
		{
			// Field 55, record characters 349-355.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_actionByID = value.Substring(0, 7);
					return;
				}
				_actionByID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _actionByID;
			}
		}

		/// <summary>
		/// Field HubOrgCallNum; Data Type -
		/// </summary>
		public string HubOrgCallNum
		{
			// Field 56, record characters 356-370.
			set
			{   // sets value for this field in object
				if (value.Length > 15) {
					_hubOrgCallNum = value.Substring(0, 15);
					return;
				}
				_hubOrgCallNum = GetAutoTrimmedField(value, 15);
			}
			get
			{   // return value for this field in object
				return _hubOrgCallNum;
			}
		}

		/// <summary>
		/// Field CombinedToCallNum; Data Type -
		/// </summary>
		public string CombinedToCallNum
		{
			// Field 57, record characters 371-385.
			set
			{   // sets value for this field in object
				if (value.Length > 15) {
					_combinedToCallNum = value.Substring(0, 15);
					return;
				}
				_combinedToCallNum = GetAutoTrimmedField(value, 15);
			}
			get
			{   // return value for this field in object
				return _combinedToCallNum;
			}
		}

		/// <summary>
		/// Field FinalizedID; Data Type -
		/// </summary>
		public string FinalizedID
		{
			// Field 58, record characters 386-392.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_finalizedID = value.Substring(0, 7);
					return;
				}
				_finalizedID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _finalizedID;
			}
		}

		/// <summary>
		/// Field EMS_NotUsed; Data Type -
		/// </summary>
		public string EMS_NotUsed
		{
			// Field 59, record characters 393-394.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_eMS_NotUsed = value.Substring(0, 2);
					return;
				}
				_eMS_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _eMS_NotUsed;
			}
		}

		/// <summary>
		/// Field Citations_NotUsed; Data Type -
		/// </summary>
		public string Citations_NotUsed
		{
			// Field 60, record characters 395-396.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_citations_NotUsed = value.Substring(0, 2);
					return;
				}
				_citations_NotUsed = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _citations_NotUsed;
			}
		}

		/// <summary>
		/// Field MergedByID; Data Type -
		/// </summary>
		public string MergedByID
		{
			// Field 61, record characters 397-403.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_mergedByID = value.Substring(0, 7);
					return;
				}
				_mergedByID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _mergedByID;
			}
		}

		/// <summary>
		/// Field CreatedSec; Data Type -
		/// </summary>
		public string CreatedSec
		{
			// Field 62, record characters 404-405.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_createdSec = value.Substring(0, 2);
					return;
				}
				_createdSec = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _createdSec;
			}
		}

		/// <summary>
		/// Field NotUsed1; Data Type -
		/// </summary>
		public string NotUsed1
		{
			// Field 63, record characters 406-413.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_notUsed1 = value.Substring(0, 8);
					return;
				}
				_notUsed1 = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _notUsed1;
			}
		}

		/// <summary>
		/// Field NotUsed2; Data Type -
		/// </summary>
		public string NotUsed2
		{
			// Field 64, record characters 414-417.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_notUsed2 = value.Substring(0, 4);
					return;
				}
				_notUsed2 = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _notUsed2;
			}
		}

		/// <summary>
		/// Field NotUsed3; Data Type -
		/// </summary>
		public string NotUsed3
		{
			// Field 65, record characters 418-419.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_notUsed3 = value.Substring(0, 2);
					return;
				}
				_notUsed3 = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _notUsed3;
			}
		}

		/// <summary>
		/// Field InfrontYN; Data Type -
		/// </summary>
		public string InfrontYN
		{
			// Field 66, record character 420.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_infrontYN = value.Substring(0, 1);
					return;
				}
				_infrontYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _infrontYN;
			}
		}

		/// <summary>
		/// Field LockedByID; Data Type -
		/// </summary>
		public string LockedByID
		{
			// Field 67, record characters 421-427.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_lockedByID = value.Substring(0, 7);
					return;
				}
				_lockedByID = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _lockedByID;
			}
		}

		/// <summary>
		/// Field SupervisoryReview; Data Type -
		/// </summary>
		public string SupervisoryReview
		{
			// Field 68, record character 428.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_supervisoryReview = value.Substring(0, 1);
					return;
				}
				_supervisoryReview = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _supervisoryReview;
			}
		}

		/// <summary>
		/// Field PrimaryOfficer; Data Type -
		/// </summary>
		public string PrimaryOfficer
		{
			// Field 69, record characters 429-435.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_primaryOfficer = value.Substring(0, 7);
					return;
				}
				_primaryOfficer = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _primaryOfficer;
			}
		}

		/// <summary>
		/// Field Latitude; Data Type -
		/// </summary>
		public string Latitude
		{
			// Field 70, record characters 436-455.
			set
			{   // sets value for this field in object
				if (value.Length > 20) {
					_latitude = value.Substring(0, 20);
					return;
				}
				_latitude = GetAutoTrimmedField(value, 20);
			}
			get
			{   // return value for this field in object
				return _latitude;
			}
		}

		/// <summary>
		/// Field Longitude; Data Type -
		/// </summary>
		public string Longitude
		{
			// Field 71, record characters 456-475.
			set
			{   // sets value for this field in object
				if (value.Length > 20) {
					_longitude = value.Substring(0, 20);
					return;
				}
				_longitude = GetAutoTrimmedField(value, 20);
			}
			get
			{   // return value for this field in object
				return _longitude;
			}
		}

		/// <summary>
		/// Field Elevation; Data Type -
		/// </summary>
		public string Elevation
		{
			// Field 72, record characters 476-481.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_elevation = value.Substring(0, 6);
					return;
				}
				_elevation = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _elevation;
			}
		}

		/// <summary>
		/// Field Confidence; Data Type -
		/// </summary>
		public string Confidence
		{
			// Field 73, record characters 482-484.
			set
			{   // sets value for this field in object
				if (value.Length > 3) {
					_confidence = value.Substring(0, 3);
					return;
				}
				_confidence = GetAutoTrimmedField(value, 3);
			}
			get
			{   // return value for this field in object
				return _confidence;
			}
		}

		/// <summary>
		/// Field Uncertainty; Data Type -
		/// </summary>
		public string Uncertainty
		{
			// Field 74, record characters 485-491.
			set
			{   // sets value for this field in object
				if (value.Length > 7) {
					_uncertainty = value.Substring(0, 7);
					return;
				}
				_uncertainty = GetAutoTrimmedField(value, 7);
			}
			get
			{   // return value for this field in object
				return _uncertainty;
			}
		}

		/// <summary>
		/// Field ClosedDate; Data Type -
		/// </summary>
		public string ClosedDate
		{
			// Field 75, record characters 492-499.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_closedDate = value.Substring(0, 8);
					return;
				}
				_closedDate = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _closedDate;
			}
		}

		/// <summary>
		/// Field ClosedTime; Data Type -
		/// </summary>
		public string ClosedTime
		{
			// Field 76, record characters 500-503.
			set
			{   // sets value for this field in object
				if (value.Length > 4) {
					_closedTime = value.Substring(0, 4);
					return;
				}
				_closedTime = GetAutoTrimmedField(value, 4);
			}
			get
			{   // return value for this field in object
				return _closedTime;
			}
		}

		/// <summary>
		/// Field EMDPerformedYN; Data Type -
		/// </summary>
		public string EMDPerformedYN
		{
			// Field 77, record character 504.
			set
			{   // sets value for this field in object
				if (value.Length > 1) {
					_eMDPerformedYN = value.Substring(0, 1);
					return;
				}
				_eMDPerformedYN = GetAutoTrimmedField(value, 1);
			}
			get
			{   // return value for this field in object
				return _eMDPerformedYN;
			}
		}

		/// <summary>
		/// Field ComputerName; Data Type -
		/// </summary>
		public string ComputerName
		{
			// Field 78, record characters 505-519.
			set
			{   // sets value for this field in object
				if (value.Length > 15) {
					_computerName = value.Substring(0, 15);
					return;
				}
				_computerName = GetAutoTrimmedField(value, 15);
			}
			get
			{   // return value for this field in object
				return _computerName;
			}
		}

		/// <summary>
		/// Field ServiceArea; Data Type -
		/// </summary>
		public string ServiceArea
		{
			// Field 79, record characters 520-525.
			set
			{   // sets value for this field in object
				if (value.Length > 6) {
					_serviceArea = value.Substring(0, 6);
					return;
				}
				_serviceArea = GetAutoTrimmedField(value, 6);
			}
			get
			{   // return value for this field in object
				return _serviceArea;
			}
		}

		/// <summary>
		/// Field IStreetPreDir; Data Type -
		/// </summary>
		public string IStreetPreDir
		{
			// Field 80, record characters 526-527.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_iStreetPreDir = value.Substring(0, 2);
					return;
				}
				_iStreetPreDir = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _iStreetPreDir;
			}
		}

		/// <summary>
		/// Field IStreetPostDir; Data Type -
		/// </summary>
		public string IStreetPostDir
		{
			// Field 81, record characters 528-529.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_iStreetPostDir = value.Substring(0, 2);
					return;
				}
				_iStreetPostDir = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _iStreetPostDir;
			}
		}

		/// <summary>
		/// Field StreetPreDir; Data Type -
		/// </summary>
		public string StreetPreDir
		{
			// Field 82, record characters 530-531.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_streetPreDir = value.Substring(0, 2);
					return;
				}
				_streetPreDir = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _streetPreDir;
			}
		}

		/// <summary>
		/// Field StreetPostDir; Data Type -
		/// </summary>
		public string StreetPostDir
		{
			// Field 83, record characters 532-533.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_streetPostDir = value.Substring(0, 2);
					return;
				}
				_streetPostDir = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _streetPostDir;
			}
		}

		/// <summary>
		/// Field BraraVikCACHID; Data Type -
		/// </summary>
		public string BraraVikCACHID
		{
			// Field 84, record characters 534-571.
			set
			{   // sets value for this field in object
				if (value.Length > 38) {
					_braraVikCACHID = value.Substring(0, 38);
					return;
				}
				_braraVikCACHID = GetAutoTrimmedField(value, 38);
			}
			get
			{   // return value for this field in object
				return _braraVikCACHID;
			}
		}

		/// <summary>
		/// Field BraraVikStatus; Data Type -
		/// </summary>
		public string BraraVikStatus
		{
			// Field 85, record characters 572-579.
			set
			{   // sets value for this field in object
				if (value.Length > 8) {
					_braraVikStatus = value.Substring(0, 8);
					return;
				}
				_braraVikStatus = GetAutoTrimmedField(value, 8);
			}
			get
			{   // return value for this field in object
				return _braraVikStatus;
			}
		}

		/// <summary>
		/// Field ExtAgencyRefNum; Data Type -
		/// </summary>
		public string ExtAgencyRefNum
		{
			// Field 86, record characters 580-611.
			set
			{   // sets value for this field in object
				if (value.Length > 32) {
					_extAgencyRefNum = value.Substring(0, 32);
					return;
				}
				_extAgencyRefNum = GetAutoTrimmedField(value, 32);
			}
			get
			{   // return value for this field in object
				return _extAgencyRefNum;
			}
		}

		/// <summary>
		/// Field CallSec; Data Type -
		/// </summary>
		public string CallSec
		{
			// Field 87, record characters 612-613.
			set
			{   // sets value for this field in object
				if (value.Length > 2) {
					_callSec = value.Substring(0, 2);
					return;
				}
				_callSec = GetAutoTrimmedField(value, 2);
			}
			get
			{   // return value for this field in object
				return _callSec;
			}
		}

		/// <summary>
		/// Field Filler; Data Type -
		/// </summary>
		public string Filler
		{
			// Field 88, record characters 614-627, the last field. It ends at the fixed record
			// length of 628.
			set
			{   // sets value for this field in object
				if (value.Length > 14) {
					_filler = value.Substring(0, 14);
					return;
				}
				_filler = GetAutoTrimmedField(value, 14);
			}
			get
			{   // return value for this field in object
				return _filler;
			}
		}
        #endregion

        #region Field metadata and accessor methods
        /// <summary>
        /// Numbers outside 0-88 give "". Each name matches its property name exactly, including the
        /// lowercase "iStreetName" and "iStreetSuf".
        /// </summary>
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CallNum";
				case 1:
					return "Troop";
				case 2:
					return "Barracks";
				case 3:
					return "CallDate";
				case 4:
					return "CallTime";
				case 5:
					return "Source";
				case 6:
					return "DuplicateCalls";
				case 7:
					return "ReasonCode";
				case 8:
					return "ReasonText";
				case 9:
					return "Priority";
				case 10:
					return "CallTakerID";
				case 11:
					return "ActionCode";
				case 12:
					return "RollYN";
				case 13:
					return "PoliceYN";
				case 14:
					return "FireYN";
				case 15:
					return "EMSYN";
				case 16:
					return "RequestPageYN";
				case 17:
					return "CompleteYN";
				case 18:
					return "FoundedYN";
				case 19:
					return "DownLoadedYN";
				case 20:
					return "FireIncidents_NotUsed";
				case 21:
					return "Jurisdiction";
				case 22:
					return "StreetNum";
				case 23:
					return "StreetName";
				case 24:
					return "StreetSuf";
				case 25:
					return "StreetApt";
				case 26:
					return "IStreetNum";
				case 27:
					return "iStreetName";
				case 28:
					return "iStreetSuf";
				case 29:
					return "IStreetApt";
				case 30:
					return "Location";
				case 31:
					return "SiteNum";
				case 32:
					return "District";
				case 33:
					return "Zone";
				case 34:
					return "SRA";
				case 35:
					return "ReportingType";
				case 36:
					return "ReportingShift";
				case 37:
					return "ReportingCode";
				case 38:
					return "Officer1";
				case 39:
					return "Officer2";
				case 40:
					return "BoxAlarm";
				case 41:
					return "Arrests_NotUsed";
				case 42:
					return "Accidents_NotUsed";
				case 43:
					return "Incidents_NotUsed";
				case 44:
					return "FireAlarmNum";
				case 45:
					return "ZoneNum";
				case 46:
					return "DeviceNum";
				case 47:
					return "HazardYN";
				case 48:
					return "FieldInterviews_NotUsed";
				case 49:
					return "ModifiedDate";
				case 50:
					return "ModifiedTime";
				case 51:
					return "ModifiedID";
				case 52:
					return "CreatedDate";
				case 53:
					return "CreatedTime";
				case 54:
					return "ClosedByID";
				case 55:
					return "ActionByID";
				case 56:
					return "HubOrgCallNum";
				case 57:
					return "CombinedToCallNum";
				case 58:
					return "FinalizedID";
				case 59:
					return "EMS_NotUsed";
				case 60:
					return "Citations_NotUsed";
				case 61:
					return "MergedByID";
				case 62:
					return "CreatedSec";
				case 63:
					return "NotUsed1";
				case 64:
					return "NotUsed2";
				case 65:
					return "NotUsed3";
				case 66:
					return "InfrontYN";
				case 67:
					return "LockedByID";
				case 68:
					return "SupervisoryReview";
				case 69:
					return "PrimaryOfficer";
				case 70:
					return "Latitude";
				case 71:
					return "Longitude";
				case 72:
					return "Elevation";
				case 73:
					return "Confidence";
				case 74:
					return "Uncertainty";
				case 75:
					return "ClosedDate";
				case 76:
					return "ClosedTime";
				case 77:
					return "EMDPerformedYN";
				case 78:
					return "ComputerName";
				case 79:
					return "ServiceArea";
				case 80:
					return "IStreetPreDir";
				case 81:
					return "IStreetPostDir";
				case 82:
					return "StreetPreDir";
				case 83:
					return "StreetPostDir";
				case 84:
					return "BraraVikCACHID";
				case 85:
					return "BraraVikStatus";
				case 86:
					return "ExtAgencyRefNum";
				case 87:
					return "CallSec";
				case 88:
					return "Filler";
				default:
					return "";
			}
		}

		/// <summary>
		/// The match is exact and case-sensitive, and an unknown name gives -1. For example,
		/// "IStreetName" gives -1 because the entry is "iStreetName".
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CallNum":
					return 0;
				case "Troop":
					return 1;
				case "Barracks":
					return 2;
				case "CallDate":
					return 3;
				case "CallTime":
					return 4;
				case "Source":
					return 5;
				case "DuplicateCalls":
					return 6;
				case "ReasonCode":
					return 7;
				case "ReasonText":
					return 8;
				case "Priority":
					return 9;
				case "CallTakerID":
					return 10;
				case "ActionCode":
					return 11;
				case "RollYN":
					return 12;
				case "PoliceYN":
					return 13;
				case "FireYN":
					return 14;
				case "EMSYN":
					return 15;
				case "RequestPageYN":
					return 16;
				case "CompleteYN":
					return 17;
				case "FoundedYN":
					return 18;
				case "DownLoadedYN":
					return 19;
				case "FireIncidents_NotUsed":
					return 20;
				case "Jurisdiction":
					return 21;
				case "StreetNum":
					return 22;
				case "StreetName":
					return 23;
				case "StreetSuf":
					return 24;
				case "StreetApt":
					return 25;
				case "IStreetNum":
					return 26;
				case "iStreetName":
					return 27;
				case "iStreetSuf":
					return 28;
				case "IStreetApt":
					return 29;
				case "Location":
					return 30;
				case "SiteNum":
					return 31;
				case "District":
					return 32;
				case "Zone":
					return 33;
				case "SRA":
					return 34;
				case "ReportingType":
					return 35;
				case "ReportingShift":
					return 36;
				case "ReportingCode":
					return 37;
				case "Officer1":
					return 38;
				case "Officer2":
					return 39;
				case "BoxAlarm":
					return 40;
				case "Arrests_NotUsed":
					return 41;
				case "Accidents_NotUsed":
					return 42;
				case "Incidents_NotUsed":
					return 43;
				case "FireAlarmNum":
					return 44;
				case "ZoneNum":
					return 45;
				case "DeviceNum":
					return 46;
				case "HazardYN":
					return 47;
				case "FieldInterviews_NotUsed":
					return 48;
				case "ModifiedDate":
					return 49;
				case "ModifiedTime":
					return 50;
				case "ModifiedID":
					return 51;
				case "CreatedDate":
					return 52;
				case "CreatedTime":
					return 53;
				case "ClosedByID":
					return 54;
				case "ActionByID":
					return 55;
				case "HubOrgCallNum":
					return 56;
				case "CombinedToCallNum":
					return 57;
				case "FinalizedID":
					return 58;
				case "EMS_NotUsed":
					return 59;
				case "Citations_NotUsed":
					return 60;
				case "MergedByID":
					return 61;
				case "CreatedSec":
					return 62;
				case "NotUsed1":
					return 63;
				case "NotUsed2":
					return 64;
				case "NotUsed3":
					return 65;
				case "InfrontYN":
					return 66;
				case "LockedByID":
					return 67;
				case "SupervisoryReview":
					return 68;
				case "PrimaryOfficer":
					return 69;
				case "Latitude":
					return 70;
				case "Longitude":
					return 71;
				case "Elevation":
					return 72;
				case "Confidence":
					return 73;
				case "Uncertainty":
					return 74;
				case "ClosedDate":
					return 75;
				case "ClosedTime":
					return 76;
				case "EMDPerformedYN":
					return 77;
				case "ComputerName":
					return 78;
				case "ServiceArea":
					return 79;
				case "IStreetPreDir":
					return 80;
				case "IStreetPostDir":
					return 81;
				case "StreetPreDir":
					return 82;
				case "StreetPostDir":
					return 83;
				case "BraraVikCACHID":
					return 84;
				case "BraraVikStatus":
					return 85;
				case "ExtAgencyRefNum":
					return 86;
				case "CallSec":
					return 87;
				case "Filler":
					return 88;
				default:
					return -1;
			}
		}

		/// <summary>
		/// 0-based offset of each field in the record. Each start is the previous start plus the
		/// previous width, e.g. Troop at 15 = 0 + 15, and Barracks at 18 = 15 + 3. Numbers out of
		/// range give 0. tRecBuffer walks the widths in order instead of reading this table, so a
		/// width change must be carried into every later start here by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 15;
				case 2:
					return 18;
				case 3:
					return 21;
				case 4:
					return 29;
				case 5:
					return 33;
				case 6:
					return 34;
				case 7:
					return 37;
				case 8:
					return 41;
				case 9:
					return 71;
				case 10:
					return 72;
				case 11:
					return 79;
				case 12:
					return 81;
				case 13:
					return 82;
				case 14:
					return 83;
				case 15:
					return 84;
				case 16:
					return 85;
				case 17:
					return 86;
				case 18:
					return 87;
				case 19:
					return 88;
				case 20:
					return 89;
				case 21:
					return 91;
				case 22:
					return 94;
				case 23:
					return 100;
				case 24:
					return 125;
				case 25:
					return 129;
				case 26:
					return 134;
				case 27:
					return 140;
				case 28:
					return 165;
				case 29:
					return 169;
				case 30:
					return 174;
				case 31:
					return 219;
				case 32:
					return 229;
				case 33:
					return 235;
				case 34:
					return 241;
				case 35:
					return 247;
				case 36:
					return 248;
				case 37:
					return 249;
				case 38:
					return 256;
				case 39:
					return 263;
				case 40:
					return 270;
				case 41:
					return 280;
				case 42:
					return 282;
				case 43:
					return 284;
				case 44:
					return 286;
				case 45:
					return 288;
				case 46:
					return 298;
				case 47:
					return 308;
				case 48:
					return 309;
				case 49:
					return 311;
				case 50:
					return 319;
				case 51:
					return 323;
				case 52:
					return 330;
				case 53:
					return 338;
				case 54:
					return 342;
				case 55:
					return 349;
				case 56:
					return 356;
				case 57:
					return 371;
				case 58:
					return 386;
				case 59:
					return 393;
				case 60:
					return 395;
				case 61:
					return 397;
				case 62:
					return 404;
				case 63:
					return 406;
				case 64:
					return 414;
				case 65:
					return 418;
				case 66:
					return 420;
				case 67:
					return 421;
				case 68:
					return 428;
				case 69:
					return 429;
				case 70:
					return 436;
				case 71:
					return 456;
				case 72:
					return 476;
				case 73:
					return 482;
				case 74:
					return 485;
				case 75:
					return 492;
				case 76:
					return 500;
				case 77:
					return 504;
				case 78:
					return 505;
				case 79:
					return 520;
				case 80:
					return 526;
				case 81:
					return 528;
				case 82:
					return 530;
				case 83:
					return 532;
				case 84:
					return 534;
				case 85:
					return 572;
				case 86:
					return 580;
				case 87:
					return 612;
				case 88:
					return 614;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Each width must match the cut in the matching property setter. Numbers out of range give
		/// 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 15;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 1;
				case 6:
					return 3;
				case 7:
					return 4;
				case 8:
					return 30;
				case 9:
					return 1;
				case 10:
					return 7;
				case 11:
					return 2;
				case 12:
					return 1;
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
					return 1;
				case 19:
					return 1;
				case 20:
					return 2;
				case 21:
					return 3;
				case 22:
					return 6;
				case 23:
					return 25;
				case 24:
					return 4;
				case 25:
					return 5;
				case 26:
					return 6;
				case 27:
					return 25;
				case 28:
					return 4;
				case 29:
					return 5;
				case 30:
					return 45;
				case 31:
					return 10;
				case 32:
					return 6;
				case 33:
					return 6;
				case 34:
					return 6;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 7;
				case 38:
					return 7;
				case 39:
					return 7;
				case 40:
					return 10;
				case 41:
					return 2;
				case 42:
					return 2;
				case 43:
					return 2;
				case 44:
					return 2;
				case 45:
					return 10;
				case 46:
					return 10;
				case 47:
					return 1;
				case 48:
					return 2;
				case 49:
					return 8;
				case 50:
					return 4;
				case 51:
					return 7;
				case 52:
					return 8;
				case 53:
					return 4;
				case 54:
					return 7;
				case 55:
					return 7;
				case 56:
					return 15;
				case 57:
					return 15;
				case 58:
					return 7;
				case 59:
					return 2;
				case 60:
					return 2;
				case 61:
					return 7;
				case 62:
					return 2;
				case 63:
					return 8;
				case 64:
					return 4;
				case 65:
					return 2;
				case 66:
					return 1;
				case 67:
					return 7;
				case 68:
					return 1;
				case 69:
					return 7;
				case 70:
					return 20;
				case 71:
					return 20;
				case 72:
					return 6;
				case 73:
					return 3;
				case 74:
					return 7;
				case 75:
					return 8;
				case 76:
					return 4;
				case 77:
					return 1;
				case 78:
					return 15;
				case 79:
					return 6;
				case 80:
					return 2;
				case 81:
					return 2;
				case 82:
					return 2;
				case 83:
					return 2;
				case 84:
					return 38;
				case 85:
					return 8;
				case 86:
					return 32;
				case 87:
					return 2;
				case 88:
					return 14;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the value as stored: padded to width, or trimmed when AutoTrimFields is on.
		/// Numbers out of range give "".
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return CallNum;
				case 1:
					return Troop;
				case 2:
					return Barracks;
				case 3:
					return CallDate;
				case 4:
					return CallTime;
				case 5:
					return Source;
				case 6:
					return DuplicateCalls;
				case 7:
					return ReasonCode;
				case 8:
					return ReasonText;
				case 9:
					return Priority;
				case 10:
					return CallTakerID;
				case 11:
					return ActionCode;
				case 12:
					return RollYN;
				case 13:
					return PoliceYN;
				case 14:
					return FireYN;
				case 15:
					return EMSYN;
				case 16:
					return RequestPageYN;
				case 17:
					return CompleteYN;
				case 18:
					return FoundedYN;
				case 19:
					return DownLoadedYN;
				case 20:
					return FireIncidents_NotUsed;
				case 21:
					return Jurisdiction;
				case 22:
					return StreetNum;
				case 23:
					return StreetName;
				case 24:
					return StreetSuf;
				case 25:
					return StreetApt;
				case 26:
					return IStreetNum;
				case 27:
					return iStreetName;
				case 28:
					return iStreetSuf;
				case 29:
					return IStreetApt;
				case 30:
					return Location;
				case 31:
					return SiteNum;
				case 32:
					return District;
				case 33:
					return Zone;
				case 34:
					return SRA;
				case 35:
					return ReportingType;
				case 36:
					return ReportingShift;
				case 37:
					return ReportingCode;
				case 38:
					return Officer1;
				case 39:
					return Officer2;
				case 40:
					return BoxAlarm;
				case 41:
					return Arrests_NotUsed;
				case 42:
					return Accidents_NotUsed;
				case 43:
					return Incidents_NotUsed;
				case 44:
					return FireAlarmNum;
				case 45:
					return ZoneNum;
				case 46:
					return DeviceNum;
				case 47:
					return HazardYN;
				case 48:
					return FieldInterviews_NotUsed;
				case 49:
					return ModifiedDate;
				case 50:
					return ModifiedTime;
				case 51:
					return ModifiedID;
				case 52:
					return CreatedDate;
				case 53:
					return CreatedTime;
				case 54:
					return ClosedByID;
				case 55:
					return ActionByID;
				case 56:
					return HubOrgCallNum;
				case 57:
					return CombinedToCallNum;
				case 58:
					return FinalizedID;
				case 59:
					return EMS_NotUsed;
				case 60:
					return Citations_NotUsed;
				case 61:
					return MergedByID;
				case 62:
					return CreatedSec;
				case 63:
					return NotUsed1;
				case 64:
					return NotUsed2;
				case 65:
					return NotUsed3;
				case 66:
					return InfrontYN;
				case 67:
					return LockedByID;
				case 68:
					return SupervisoryReview;
				case 69:
					return PrimaryOfficer;
				case 70:
					return Latitude;
				case 71:
					return Longitude;
				case 72:
					return Elevation;
				case 73:
					return Confidence;
				case 74:
					return Uncertainty;
				case 75:
					return ClosedDate;
				case 76:
					return ClosedTime;
				case 77:
					return EMDPerformedYN;
				case 78:
					return ComputerName;
				case 79:
					return ServiceArea;
				case 80:
					return IStreetPreDir;
				case 81:
					return IStreetPostDir;
				case 82:
					return StreetPreDir;
				case 83:
					return StreetPostDir;
				case 84:
					return BraraVikCACHID;
				case 85:
					return BraraVikStatus;
				case 86:
					return ExtAgencyRefNum;
				case 87:
					return CallSec;
				case 88:
					return Filler;
				default:
					return "";
			}
		}

		/// <summary>
		/// Goes through the property setter, so the value is cut to width and then padded or
		/// trimmed. Numbers outside 0-88 change nothing, and a null value throws in the setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber)
			{
				case 0:
					CallNum = fieldValue;
					return;
				case 1:
					Troop = fieldValue;
					return;
				case 2:
					Barracks = fieldValue;
					return;
				case 3:
					CallDate = fieldValue;
					return;
				case 4:
					CallTime = fieldValue;
					return;
				case 5:
					Source = fieldValue;
					return;
				case 6:
					DuplicateCalls = fieldValue;
					return;
				case 7:
					ReasonCode = fieldValue;
					return;
				case 8:
					ReasonText = fieldValue;
					return;
				case 9:
					Priority = fieldValue;
					return;
				case 10:
					CallTakerID = fieldValue;
					return;
				case 11:
					ActionCode = fieldValue;
					return;
				case 12:
					RollYN = fieldValue;
					return;
				case 13:
					PoliceYN = fieldValue;
					return;
				case 14:
					FireYN = fieldValue;
					return;
				case 15:
					EMSYN = fieldValue;
					return;
				case 16:
					RequestPageYN = fieldValue;
					return;
				case 17:
					CompleteYN = fieldValue;
					return;
				case 18:
					FoundedYN = fieldValue;
					return;
				case 19:
					DownLoadedYN = fieldValue;
					return;
				case 20:
					FireIncidents_NotUsed = fieldValue;
					return;
				case 21:
					Jurisdiction = fieldValue;
					return;
				case 22:
					StreetNum = fieldValue;
					return;
				case 23:
					StreetName = fieldValue;
					return;
				case 24:
					StreetSuf = fieldValue;
					return;
				case 25:
					StreetApt = fieldValue;
					return;
				case 26:
					IStreetNum = fieldValue;
					return;
				case 27:
					iStreetName = fieldValue;
					return;
				case 28:
					iStreetSuf = fieldValue;
					return;
				case 29:
					IStreetApt = fieldValue;
					return;
				case 30:
					Location = fieldValue;
					return;
				case 31:
					SiteNum = fieldValue;
					return;
				case 32:
					District = fieldValue;
					return;
				case 33:
					Zone = fieldValue;
					return;
				case 34:
					SRA = fieldValue;
					return;
				case 35:
					ReportingType = fieldValue;
					return;
				case 36:
					ReportingShift = fieldValue;
					return;
				case 37:
					ReportingCode = fieldValue;
					return;
				case 38:
					Officer1 = fieldValue;
					return;
				case 39:
					Officer2 = fieldValue;
					return;
				case 40:
					BoxAlarm = fieldValue;
					return;
				case 41:
					Arrests_NotUsed = fieldValue;
					return;
				case 42:
					Accidents_NotUsed = fieldValue;
					return;
				case 43:
					Incidents_NotUsed = fieldValue;
					return;
				case 44:
					FireAlarmNum = fieldValue;
					return;
				case 45:
					ZoneNum = fieldValue;
					return;
				case 46:
					DeviceNum = fieldValue;
					return;
				case 47:
					HazardYN = fieldValue;
					return;
				case 48:
					FieldInterviews_NotUsed = fieldValue;
					return;
				case 49:
					ModifiedDate = fieldValue;
					return;
				case 50:
					ModifiedTime = fieldValue;
					return;
				case 51:
					ModifiedID = fieldValue;
					return;
				case 52:
					CreatedDate = fieldValue;
					return;
				case 53:
					CreatedTime = fieldValue;
					return;
				case 54:
					ClosedByID = fieldValue;
					return;
				case 55:
					ActionByID = fieldValue;
					return;
				case 56:
					HubOrgCallNum = fieldValue;
					return;
				case 57:
					CombinedToCallNum = fieldValue;
					return;
				case 58:
					FinalizedID = fieldValue;
					return;
				case 59:
					EMS_NotUsed = fieldValue;
					return;
				case 60:
					Citations_NotUsed = fieldValue;
					return;
				case 61:
					MergedByID = fieldValue;
					return;
				case 62:
					CreatedSec = fieldValue;
					return;
				case 63:
					NotUsed1 = fieldValue;
					return;
				case 64:
					NotUsed2 = fieldValue;
					return;
				case 65:
					NotUsed3 = fieldValue;
					return;
				case 66:
					InfrontYN = fieldValue;
					return;
				case 67:
					LockedByID = fieldValue;
					return;
				case 68:
					SupervisoryReview = fieldValue;
					return;
				case 69:
					PrimaryOfficer = fieldValue;
					return;
				case 70:
					Latitude = fieldValue;
					return;
				case 71:
					Longitude = fieldValue;
					return;
				case 72:
					Elevation = fieldValue;
					return;
				case 73:
					Confidence = fieldValue;
					return;
				case 74:
					Uncertainty = fieldValue;
					return;
				case 75:
					ClosedDate = fieldValue;
					return;
				case 76:
					ClosedTime = fieldValue;
					return;
				case 77:
					EMDPerformedYN = fieldValue;
					return;
				case 78:
					ComputerName = fieldValue;
					return;
				case 79:
					ServiceArea = fieldValue;
					return;
				case 80:
					IStreetPreDir = fieldValue;
					return;
				case 81:
					IStreetPostDir = fieldValue;
					return;
				case 82:
					StreetPreDir = fieldValue;
					return;
				case 83:
					StreetPostDir = fieldValue;
					return;
				case 84:
					BraraVikCACHID = fieldValue;
					return;
				case 85:
					BraraVikStatus = fieldValue;
					return;
				case 86:
					ExtAgencyRefNum = fieldValue;
					return;
				case 87:
					CallSec = fieldValue;
					return;
				case 88:
					Filler = fieldValue;
					return;
			}
			return;
		}
        #endregion

        #region Clear and clone methods
        /// <summary>
        /// Each field is set to "" through its setter. With AutoTrimFields off it becomes spaces of
        /// the field width (15 for CallNum); with it on, it stays empty.
        /// </summary>
        public void tClearRec() {
			for (short x = 0; x <= (tFieldCount - 1); x++) { // iterate through all of the fields in this object
				tSetFieldValue(x, string.Empty);
			}
			return;
		}

		/// <summary>
		/// Copies through the source's record string, so the result follows this object's
		/// AutoTrimFields setting, not the source's.
		/// </summary>
		public void tClone(object sourceRecObj) {
			// Any failure, such as a missing tRecBuffer property or a value that is not a string,
			// empties every field instead of throwing.
			try {
				if (sourceRecObj != null) {
					// Only the simple type name is compared, so a type named Dispatch in another
					// namespace is accepted too.
					if (sourceRecObj.GetType().Name == GetType().Name) { // only clone if from same type
						tRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					} else {
						// Another type empties every field, just as a null source does.
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch { tRecBuffer = string.Empty; }
		}
		#endregion

        #region Auto-trim helper
        /// <summary>
        /// Trim removes leading whitespace as well as trailing. PadRight never shortens a value, so
        /// callers must cut over-width values first, as the setters do.
        /// </summary>
        private String GetAutoTrimmedField(string fieldValue, short fieldLength)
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
        #endregion

        #region Helper methods for tRecBuffer
        private void PrepAddToRecord() {
			_recordToBuild = "";
		}
		/// <summary>
		/// A width of 0 or less appends the text unpadded.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string returnField = "";
			try
			{
				// Once the cursor is -1, every call returns "" without reading the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain. The catch turns that
						// into "" and ends the parse, so a partial field is dropped rather than
						// taken short.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// For example, with a 628-character record the cursor is 629 after Filler,
						// past the end, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of 0 takes the rest of the record and ends the parse.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return "";
			}
			return returnField;
		}
		/// <summary>
		/// Pads a shorter build up to smallestLength. A longer build is returned whole and never
		/// cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnRecord = "";
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnRecord = _recordToBuild;
				}
			}
			else
			{
				returnRecord = _recordToBuild;
			}
			return returnRecord;
		}
        #endregion

        #endregion

        #endregion
    }
}
