/*
 * Converts one complaint record between a flat fixed-width string and 74 string properties
 * numbered 0 to 73. Fields 0 to 72 are fixed-width and fill the first 1343 characters, and
 * VarPortion (73) holds whatever follows. Each fixed property setter cuts its value to the field
 * width, then pads or trims it according to AutoTrimFields. The tRecBuffer getter pads each value
 * through the _recordToBuild accumulator, and its setter cuts the incoming string with the 1-based
 * _nextStartField cursor in GetField, passing each piece to tSetFieldValue. The number-keyed
 * switch tables must list the fields in the same order, because the buffer code assumes field i is
 * the same field in each table.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	public partial class Cmplaint : IDisposable, IZalveroCommonObject
	{
	    // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
	    public enum KeyIndex : short { ComplaintNum, Dt_Reported_Time }
		#region Declarations
		/// <summary>
		/// Set once by Dispose(bool). Nothing in the property or record code reads it, so fields
		/// stay readable and writable after disposal.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Chooses the short-value branch of every fixed-width setter: false, the default, pads
		/// values to full width, and true trims them. Changing it through AutoTrimFields runs all
		/// stored values through the setters again.
		/// </summary>
		private bool _autoTrimFields;
		
	    /// <summary>
	    /// Backing fields start empty, not padded. Until a setter or a tRecBuffer assignment runs,
	    /// a fixed field is shorter than its width, and the tRecBuffer getter pads it when it
	    /// builds the record.
	    /// </summary>
	    private string _complaintNum = string.Empty;
	    private string _callNum = string.Empty;
	    private string _dateReported = string.Empty;
	    private string _timeReported = string.Empty;
	    private string _enteredBy = string.Empty;
	    private string _enteredDate = string.Empty;
	    private string _jur = string.Empty;
	    private string _siteNum = string.Empty;
	    private string _location = string.Empty;
	    private string _streetNum = string.Empty;
	    private string _streetName = string.Empty;
	    private string _streetSuf = string.Empty;
	    private string _streetApt = string.Empty;
	    private string _city = string.Empty;
	    private string _state = string.Empty;
	    private string _zip = string.Empty;
	    private string _complFirstName = string.Empty;
	    private string _complMiddleName = string.Empty;
	    private string _complLastName = string.Empty;
	    private string _complNameSuf = string.Empty;
	    private string _complJur = string.Empty;
	    private string _complStreetNum = string.Empty;
	    private string _complStreetName = string.Empty;
	    private string _complStreetSuf = string.Empty;
	    private string _complStreetApt = string.Empty;
	    private string _complCity = string.Empty;
	    private string _complState = string.Empty;
	    private string _complZip = string.Empty;
	    private string _vioVendorID = string.Empty;
	    private string _vendorEmSeq = string.Empty;
	    private string _vioJur = string.Empty;
	    private string _vioSiteNum = string.Empty;
	    private string _vioStreetNum = string.Empty;
	    private string _vioStreetName = string.Empty;
	    private string _vioStreetSuf = string.Empty;
	    private string _vioStreetApt = string.Empty;
	    private string _vioCity = string.Empty;
	    private string _vioState = string.Empty;
	    private string _vioZip = string.Empty;
	    private string _filler2 = string.Empty;
	    private string _vioFirstName = string.Empty;
	    private string _vioMiddleName = string.Empty;
	    private string _vioLastName = string.Empty;
	    private string _vioNameSuf = string.Empty;
	    private string _anonymousYN = string.Empty;
	    private string _recontact = string.Empty;
	    private string _recontactRemarks = string.Empty;
	    private string _status = string.Empty;
	    private string _vioLocation = string.Empty;
	    private string _createdDate = string.Empty;
	    private string _createdTime = string.Empty;
	    private string _createdID = string.Empty;
	    private string _modifiedDate = string.Empty;
	    private string _modifiedTime = string.Empty;
	    private string _modifiedID = string.Empty;
	    private string _nFIRSNum = string.Empty;
	    private string _complaintType = string.Empty;
	    private string _fireDistrict = string.Empty;
	    private string _complOfficerID = string.Empty;
	    private string _approvalDate = string.Empty;
	    private string _approvedBy = string.Empty;
	    private string _agencyCode = string.Empty;
	    private string _complSiteNum = string.Empty;
	    private string _complLocation = string.Empty;
	    private string _vioStreetPreDir = string.Empty;
	    private string _vioStreetPostDir = string.Empty;
	    private string _complStreetPreDir = string.Empty;
	    private string _complStreetPostDir = string.Empty;
	    private string _streetPreDir = string.Empty;
	    private string _streetPostDir = string.Empty;
	    private string _complSiteJur = string.Empty;
	    private string _vioSiteJur = string.Empty;
	    private string _filler = string.Empty;
	    /// <summary>
	    /// Holds everything after the first 1343 characters of a parsed record. Unlike the fixed
	    /// fields it has no width limit and is stored exactly as given.
	    /// </summary>
	    private string _varPortion = string.Empty;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Leaves every field empty and AutoTrimFields off. Reading tRecBuffer at this point gives
		/// 1343 spaces, since each empty field is padded to its width and VarPortion adds nothing.
		/// </summary>
		public Cmplaint()
		{
		}
		#endregion
		
		#region Properties
		public string ComplaintNum
		{
			get { return _complaintNum; }
			// Every fixed-width setter follows this pattern. A value longer than the width is cut
			// to its first 20 characters, with no trimming even when AutoTrimFields is on, and a
			// shorter one goes to GetAutoTrimmedField. For example "ABC" is stored as "ABC" plus
			// 17 spaces with trimming off, or as "ABC" with it on. The value must not be null,
			// because its Length is read first.
			set { _complaintNum = (value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
		}
		public string CallNum
		{
			get { return _callNum; }
			set { _callNum = (value.Length > 15) ? value.Substring(0, 15) : GetAutoTrimmedField(value, 15); }
		}
		public string DateReported
		{
			get { return _dateReported; }
			// No format check is made; any text is cut or padded to 8 characters.
			set { _dateReported = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
		}
		public string TimeReported
		{
			get { return _timeReported; }
			// Four characters, so a value such as "12:30" keeps only "12:3".
			set { _timeReported = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string EnteredBy
		{
			get { return _enteredBy; }
			set { _enteredBy = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
		}
		public string EnteredDate
		{
			get { return _enteredDate; }
			set { _enteredDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
		}
		/// <summary>
		/// This property name is lowercase, and tFieldName and tFieldByName use that exact
		/// spelling, as they do for siteNum, location, the street fields, city, state and zip.
		/// </summary>
		public string jur
		{
			get { return _jur; }
			set { _jur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string siteNum
		{
			get { return _siteNum; }
			set { _siteNum = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string location
		{
			get { return _location; }
			set { _location = (value.Length > 45) ? value.Substring(0, 45) : GetAutoTrimmedField(value, 45); }
		}
		public string streetNum
		{
			get { return _streetNum; }
			set { _streetNum = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
		}
		public string streetName
		{
			get { return _streetName; }
			set { _streetName = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string streetSuf
		{
			get { return _streetSuf; }
			set { _streetSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string streetApt
		{
			get { return _streetApt; }
			set { _streetApt = (value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string city
		{
			get { return _city; }
			set { _city = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string state
		{
			get { return _state; }
			set { _state = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string zip
		{
			get { return _zip; }
			set { _zip = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string ComplFirstName
		{
			get { return _complFirstName; }
			set { _complFirstName = (value.Length > 14) ? value.Substring(0, 14) : GetAutoTrimmedField(value, 14); }
		}
		public string ComplMiddleName
		{
			get { return _complMiddleName; }
			set { _complMiddleName = (value.Length > 14) ? value.Substring(0, 14) : GetAutoTrimmedField(value, 14); }
		}
		public string ComplLastName
		{
			get { return _complLastName; }
			set { _complLastName = (value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
		}
		public string ComplNameSuf
		{
			get { return _complNameSuf; }
			set { _complNameSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string ComplJur
		{
			get { return _complJur; }
			set { _complJur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string ComplStreetNum
		{
			get { return _complStreetNum; }
			set { _complStreetNum = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
		}
		public string ComplStreetName
		{
			get { return _complStreetName; }
			set { _complStreetName = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string ComplStreetSuf
		{
			get { return _complStreetSuf; }
			set { _complStreetSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string ComplStreetApt
		{
			get { return _complStreetApt; }
			set { _complStreetApt = (value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string ComplCity
		{
			get { return _complCity; }
			set { _complCity = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string ComplState
		{
			get { return _complState; }
			set { _complState = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string ComplZip
		{
			get { return _complZip; }
			set { _complZip = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string VioVendorID
		{
			get { return _vioVendorID; }
			set { _vioVendorID = (value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
		}
		public string VendorEmSeq
		{
			get { return _vendorEmSeq; }
			set { _vendorEmSeq = (value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string VioJur
		{
			get { return _vioJur; }
			set { _vioJur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string VioSiteNum
		{
			get { return _vioSiteNum; }
			set { _vioSiteNum = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string VioStreetNum
		{
			get { return _vioStreetNum; }
			set { _vioStreetNum = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
		}
		public string VioStreetName
		{
			get { return _vioStreetName; }
			set { _vioStreetName = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string VioStreetSuf
		{
			get { return _vioStreetSuf; }
			set { _vioStreetSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string VioStreetApt
		{
			get { return _vioStreetApt; }
			set { _vioStreetApt = (value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string VioCity
		{
			get { return _vioCity; }
			set { _vioCity = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
		}
		public string VioState
		{
			get { return _vioState; }
			set { _vioState = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string VioZip
		{
			get { return _vioZip; }
			set { _vioZip = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		/// <summary>
		/// A 3-character field at offset 444, between VioZip and VioFirstName. It is handled like
		/// any other field, so whatever text it holds is kept when the record is parsed and written
		/// back.
		/// </summary>
		public string Filler2
		{
			get { return _filler2; }
			set { _filler2 = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string VioFirstName
		{
			get { return _vioFirstName; }
			set { _vioFirstName = (value.Length > 14) ? value.Substring(0, 14) : GetAutoTrimmedField(value, 14); }
		}
		public string VioMiddleName
		{
			get { return _vioMiddleName; }
			set { _vioMiddleName = (value.Length > 14) ? value.Substring(0, 14) : GetAutoTrimmedField(value, 14); }
		}
		public string VioLastName
		{
			get { return _vioLastName; }
			set { _vioLastName = (value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
		}
		public string VioNameSuf
		{
			get { return _vioNameSuf; }
			set { _vioNameSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string AnonymousYN
		{
			get { return _anonymousYN; }
			// One-character field: "Yes" is stored as "Y", and an empty value becomes a single
			// space unless auto-trim is on.
			set { _anonymousYN = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		public string Recontact
		{
			get { return _recontact; }
			set { _recontact = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		public string RecontactRemarks
		{
			get { return _recontactRemarks; }
			// The widest fixed field apart from Filler, 200 characters starting at offset 501.
			// Longer remarks are cut to 200 with no error.
			set { _recontactRemarks = (value.Length > 200) ? value.Substring(0, 200) : GetAutoTrimmedField(value, 200); }
		}
		public string Status
		{
			get { return _status; }
			set { _status = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		public string VioLocation
		{
			get { return _vioLocation; }
			set { _vioLocation = (value.Length > 45) ? value.Substring(0, 45) : GetAutoTrimmedField(value, 45); }
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set { _createdTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string CreatedID
		{
			get { return _createdID; }
			set { _createdID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set { _modifiedDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set { _modifiedTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set { _modifiedID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
		}
		public string NFIRSNum
		{
			get { return _nFIRSNum; }
			set { _nFIRSNum = (value.Length > 15) ? value.Substring(0, 15) : GetAutoTrimmedField(value, 15); }
		}
		public string ComplaintType
		{
			get { return _complaintType; }
			set { _complaintType = (value.Length > 5) ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string FireDistrict
		{
			get { return _fireDistrict; }
			set { _fireDistrict = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
		}
		public string ComplOfficerID
		{
			get { return _complOfficerID; }
			set { _complOfficerID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
		}
		public string ApprovalDate
		{
			get { return _approvalDate; }
			set { _approvalDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
		}
		public string ApprovedBy
		{
			get { return _approvedBy; }
			set { _approvedBy = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
		}
		public string AgencyCode
		{
			get { return _agencyCode; }
			set { _agencyCode = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string ComplSiteNum
		{
			get { return _complSiteNum; }
			set { _complSiteNum = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
		}
		public string ComplLocation
		{
			get { return _complLocation; }
			set { _complLocation = (value.Length > 45) ? value.Substring(0, 45) : GetAutoTrimmedField(value, 45); }
		}
		/// <summary>
		/// The six direction fields (64 to 69) are 2 characters each and sit together at offsets
		/// 898 to 909, after the other street fields, so their place in the record differs from the
		/// property grouping.
		/// </summary>
		public string VioStreetPreDir
		{
			get { return _vioStreetPreDir; }
			set { _vioStreetPreDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string VioStreetPostDir
		{
			get { return _vioStreetPostDir; }
			set { _vioStreetPostDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string ComplStreetPreDir
		{
			get { return _complStreetPreDir; }
			set { _complStreetPreDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string ComplStreetPostDir
		{
			get { return _complStreetPostDir; }
			set { _complStreetPostDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set { _streetPreDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set { _streetPostDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
		}
		public string ComplSiteJur
		{
			get { return _complSiteJur; }
			set { _complSiteJur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string VioSiteJur
		{
			get { return _vioSiteJur; }
			set { _vioSiteJur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string Filler
		{
			get { return _filler; }
			// A real field of 427 characters at offset 916. Text found there in a parsed record is
			// kept and written back, and its last character is at offset 1342, the end of the
			// fixed part.
			set { _filler = (value.Length > 427) ? value.Substring(0, 427) : GetAutoTrimmedField(value, 427); }
		}
		public string VarPortion
		{
			get { return _varPortion; }
			// No length check or trim: the value is stored as given and AutoTrimFields has no
			// effect on it. A null here adds nothing to the built record, because string
			// concatenation treats null as empty.
			set { _varPortion = value; }
		}
		#endregion
		
		#region Callable Methods
		/// <summary>
		/// Calls the private overload, then asks the garbage collector to skip finalization for
		/// this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		
		/// <summary>
		/// The disposing argument is not consulted. The only effect is setting _disposed, so a
		/// second call changes nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
		/// <summary>
		/// Returns the property name for field numbers 0 to 73, in the record's left-to-right
		/// order; any other number gives an empty string. Both directions of tRecBuffer compare
		/// this name with "VarPortion" to decide which field takes the open-ended path.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "ComplaintNum";
				case 1:
					return "CallNum";
				case 2:
					return "DateReported";
				case 3:
					return "TimeReported";
				case 4:
					return "EnteredBy";
				case 5:
					return "EnteredDate";
				case 6:
					return "jur";
				case 7:
					return "siteNum";
				case 8:
					return "location";
				case 9:
					return "streetNum";
				case 10:
					return "streetName";
				case 11:
					return "streetSuf";
				case 12:
					return "streetApt";
				case 13:
					return "city";
				case 14:
					return "state";
				case 15:
					return "zip";
				case 16:
					return "ComplFirstName";
				case 17:
					return "ComplMiddleName";
				case 18:
					return "ComplLastName";
				case 19:
					return "ComplNameSuf";
				case 20:
					return "ComplJur";
				case 21:
					return "ComplStreetNum";
				case 22:
					return "ComplStreetName";
				case 23:
					return "ComplStreetSuf";
				case 24:
					return "ComplStreetApt";
				case 25:
					return "ComplCity";
				case 26:
					return "ComplState";
				case 27:
					return "ComplZip";
				case 28:
					return "VioVendorID";
				case 29:
					return "VendorEmSeq";
				case 30:
					return "VioJur";
				case 31:
					return "VioSiteNum";
				case 32:
					return "VioStreetNum";
				case 33:
					return "VioStreetName";
				case 34:
					return "VioStreetSuf";
				case 35:
					return "VioStreetApt";
				case 36:
					return "VioCity";
				case 37:
					return "VioState";
				case 38:
					return "VioZip";
				case 39:
					return "Filler2";
				case 40:
					return "VioFirstName";
				case 41:
					return "VioMiddleName";
				case 42:
					return "VioLastName";
				case 43:
					return "VioNameSuf";
				case 44:
					return "AnonymousYN";
				case 45:
					return "Recontact";
				case 46:
					return "RecontactRemarks";
				case 47:
					return "Status";
				case 48:
					return "VioLocation";
				case 49:
					return "CreatedDate";
				case 50:
					return "CreatedTime";
				case 51:
					return "CreatedID";
				case 52:
					return "ModifiedDate";
				case 53:
					return "ModifiedTime";
				case 54:
					return "ModifiedID";
				case 55:
					return "NFIRSNum";
				case 56:
					return "ComplaintType";
				case 57:
					return "FireDistrict";
				case 58:
					return "ComplOfficerID";
				case 59:
					return "ApprovalDate";
				case 60:
					return "ApprovedBy";
				case 61:
					return "AgencyCode";
				case 62:
					return "ComplSiteNum";
				case 63:
					return "ComplLocation";
				case 64:
					return "VioStreetPreDir";
				case 65:
					return "VioStreetPostDir";
				case 66:
					return "ComplStreetPreDir";
				case 67:
					return "ComplStreetPostDir";
				case 68:
					return "StreetPreDir";
				case 69:
					return "StreetPostDir";
				case 70:
					return "ComplSiteJur";
				case 71:
					return "VioSiteJur";
				case 72:
					return "Filler";
				case 73:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName, using an exact, case-sensitive match. "ComplaintNum" gives 0, but
		/// "complaintnum" or any unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "ComplaintNum":
					return 0;
				case "CallNum":
					return 1;
				case "DateReported":
					return 2;
				case "TimeReported":
					return 3;
				case "EnteredBy":
					return 4;
				case "EnteredDate":
					return 5;
				case "jur":
					return 6;
				case "siteNum":
					return 7;
				case "location":
					return 8;
				case "streetNum":
					return 9;
				case "streetName":
					return 10;
				case "streetSuf":
					return 11;
				case "streetApt":
					return 12;
				case "city":
					return 13;
				case "state":
					return 14;
				case "zip":
					return 15;
				case "ComplFirstName":
					return 16;
				case "ComplMiddleName":
					return 17;
				case "ComplLastName":
					return 18;
				case "ComplNameSuf":
					return 19;
				case "ComplJur":
					return 20;
				case "ComplStreetNum":
					return 21;
				case "ComplStreetName":
					return 22;
				case "ComplStreetSuf":
					return 23;
				case "ComplStreetApt":
					return 24;
				case "ComplCity":
					return 25;
				case "ComplState":
					return 26;
				case "ComplZip":
					return 27;
				case "VioVendorID":
					return 28;
				case "VendorEmSeq":
					return 29;
				case "VioJur":
					return 30;
				case "VioSiteNum":
					return 31;
				case "VioStreetNum":
					return 32;
				case "VioStreetName":
					return 33;
				case "VioStreetSuf":
					return 34;
				case "VioStreetApt":
					return 35;
				case "VioCity":
					return 36;
				case "VioState":
					return 37;
				case "VioZip":
					return 38;
				case "Filler2":
					return 39;
				case "VioFirstName":
					return 40;
				case "VioMiddleName":
					return 41;
				case "VioLastName":
					return 42;
				case "VioNameSuf":
					return 43;
				case "AnonymousYN":
					return 44;
				case "Recontact":
					return 45;
				case "RecontactRemarks":
					return 46;
				case "Status":
					return 47;
				case "VioLocation":
					return 48;
				case "CreatedDate":
					return 49;
				case "CreatedTime":
					return 50;
				case "CreatedID":
					return 51;
				case "ModifiedDate":
					return 52;
				case "ModifiedTime":
					return 53;
				case "ModifiedID":
					return 54;
				case "NFIRSNum":
					return 55;
				case "ComplaintType":
					return 56;
				case "FireDistrict":
					return 57;
				case "ComplOfficerID":
					return 58;
				case "ApprovalDate":
					return 59;
				case "ApprovedBy":
					return 60;
				case "AgencyCode":
					return 61;
				case "ComplSiteNum":
					return 62;
				case "ComplLocation":
					return 63;
				case "VioStreetPreDir":
					return 64;
				case "VioStreetPostDir":
					return 65;
				case "ComplStreetPreDir":
					return 66;
				case "ComplStreetPostDir":
					return 67;
				case "StreetPreDir":
					return 68;
				case "StreetPostDir":
					return 69;
				case "ComplSiteJur":
					return 70;
				case "VioSiteJur":
					return 71;
				case "Filler":
					return 72;
				case "VarPortion":
					return 73;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based character offset of each field in the record. Each entry is the previous
		/// offset plus the previous field's width: CallNum is at 20 = 0 + 20, and Filler at 916 =
		/// 913 + 3. Out-of-range numbers return 0, the same as field 0, so this value alone cannot
		/// tell them apart. GetField does not use this table; it steps through widths in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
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
					return 54;
				case 6:
					return 62;
				case 7:
					return 65;
				case 8:
					return 75;
				case 9:
					return 120;
				case 10:
					return 126;
				case 11:
					return 151;
				case 12:
					return 155;
				case 13:
					return 160;
				case 14:
					return 185;
				case 15:
					return 187;
				case 16:
					return 197;
				case 17:
					return 211;
				case 18:
					return 225;
				case 19:
					return 245;
				case 20:
					return 249;
				case 21:
					return 252;
				case 22:
					return 258;
				case 23:
					return 283;
				case 24:
					return 287;
				case 25:
					return 292;
				case 26:
					return 317;
				case 27:
					return 319;
				case 28:
					return 329;
				case 29:
					return 349;
				case 30:
					return 354;
				case 31:
					return 357;
				case 32:
					return 367;
				case 33:
					return 373;
				case 34:
					return 398;
				case 35:
					return 402;
				case 36:
					return 407;
				case 37:
					return 432;
				case 38:
					return 434;
				case 39:
					return 444;
				case 40:
					return 447;
				case 41:
					return 461;
				case 42:
					return 475;
				case 43:
					return 495;
				case 44:
					return 499;
				case 45:
					return 500;
				case 46:
					return 501;
				case 47:
					return 701;
				case 48:
					return 702;
				case 49:
					return 747;
				case 50:
					return 755;
				case 51:
					return 759;
				case 52:
					return 766;
				case 53:
					return 774;
				case 54:
					return 778;
				case 55:
					return 785;
				case 56:
					return 800;
				case 57:
					return 805;
				case 58:
					return 811;
				case 59:
					return 818;
				case 60:
					return 826;
				case 61:
					return 833;
				case 62:
					return 843;
				case 63:
					return 853;
				case 64:
					return 898;
				case 65:
					return 900;
				case 66:
					return 902;
				case 67:
					return 904;
				case 68:
					return 906;
				case 69:
					return 908;
				case 70:
					return 910;
				case 71:
					return 913;
				case 72:
					return 916;
				case 73:
					// 1343 = 916 + 427, the end of Filler and the fixed record length that
					// tRecBuffer pads to.
					return 1343;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Width of each field. These are the same numbers the property setters cut and pad to, and
		/// fields 0 to 72 add up to 1343. Out-of-range numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 15;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 3;
				case 7:
					return 10;
				case 8:
					return 45;
				case 9:
					return 6;
				case 10:
					return 25;
				case 11:
					return 4;
				case 12:
					return 5;
				case 13:
					return 25;
				case 14:
					return 2;
				case 15:
					return 10;
				case 16:
					return 14;
				case 17:
					return 14;
				case 18:
					return 20;
				case 19:
					return 4;
				case 20:
					return 3;
				case 21:
					return 6;
				case 22:
					return 25;
				case 23:
					return 4;
				case 24:
					return 5;
				case 25:
					return 25;
				case 26:
					return 2;
				case 27:
					return 10;
				case 28:
					return 20;
				case 29:
					return 5;
				case 30:
					return 3;
				case 31:
					return 10;
				case 32:
					return 6;
				case 33:
					return 25;
				case 34:
					return 4;
				case 35:
					return 5;
				case 36:
					return 25;
				case 37:
					return 2;
				case 38:
					return 10;
				case 39:
					return 3;
				case 40:
					return 14;
				case 41:
					return 14;
				case 42:
					return 20;
				case 43:
					return 4;
				case 44:
					return 1;
				case 45:
					return 1;
				case 46:
					return 200;
				case 47:
					return 1;
				case 48:
					return 45;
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
					return 15;
				case 56:
					return 5;
				case 57:
					return 6;
				case 58:
					return 7;
				case 59:
					return 8;
				case 60:
					return 7;
				case 61:
					return 10;
				case 62:
					return 10;
				case 63:
					return 45;
				case 64:
					return 2;
				case 65:
					return 2;
				case 66:
					return 2;
				case 67:
					return 2;
				case 68:
					return 2;
				case 69:
					return 2;
				case 70:
					return 3;
				case 71:
					return 3;
				case 72:
					return 427;
				case 73:
					// The record code does not read this value: tRecBuffer passes -1 for
					// VarPortion to both AddToRecord and GetField, so no limit of this size is
					// applied.
					return 15041;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Reads a field by number through its property getter, returning the stored text with
		/// whatever padding or trimming the setter applied. Numbers outside 0 to 73 return an empty
		/// string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return ComplaintNum;
				case 1:
					return CallNum;
				case 2:
					return DateReported;
				case 3:
					return TimeReported;
				case 4:
					return EnteredBy;
				case 5:
					return EnteredDate;
				case 6:
					return jur;
				case 7:
					return siteNum;
				case 8:
					return location;
				case 9:
					return streetNum;
				case 10:
					return streetName;
				case 11:
					return streetSuf;
				case 12:
					return streetApt;
				case 13:
					return city;
				case 14:
					return state;
				case 15:
					return zip;
				case 16:
					return ComplFirstName;
				case 17:
					return ComplMiddleName;
				case 18:
					return ComplLastName;
				case 19:
					return ComplNameSuf;
				case 20:
					return ComplJur;
				case 21:
					return ComplStreetNum;
				case 22:
					return ComplStreetName;
				case 23:
					return ComplStreetSuf;
				case 24:
					return ComplStreetApt;
				case 25:
					return ComplCity;
				case 26:
					return ComplState;
				case 27:
					return ComplZip;
				case 28:
					return VioVendorID;
				case 29:
					return VendorEmSeq;
				case 30:
					return VioJur;
				case 31:
					return VioSiteNum;
				case 32:
					return VioStreetNum;
				case 33:
					return VioStreetName;
				case 34:
					return VioStreetSuf;
				case 35:
					return VioStreetApt;
				case 36:
					return VioCity;
				case 37:
					return VioState;
				case 38:
					return VioZip;
				case 39:
					return Filler2;
				case 40:
					return VioFirstName;
				case 41:
					return VioMiddleName;
				case 42:
					return VioLastName;
				case 43:
					return VioNameSuf;
				case 44:
					return AnonymousYN;
				case 45:
					return Recontact;
				case 46:
					return RecontactRemarks;
				case 47:
					return Status;
				case 48:
					return VioLocation;
				case 49:
					return CreatedDate;
				case 50:
					return CreatedTime;
				case 51:
					return CreatedID;
				case 52:
					return ModifiedDate;
				case 53:
					return ModifiedTime;
				case 54:
					return ModifiedID;
				case 55:
					return NFIRSNum;
				case 56:
					return ComplaintType;
				case 57:
					return FireDistrict;
				case 58:
					return ComplOfficerID;
				case 59:
					return ApprovalDate;
				case 60:
					return ApprovedBy;
				case 61:
					return AgencyCode;
				case 62:
					return ComplSiteNum;
				case 63:
					return ComplLocation;
				case 64:
					return VioStreetPreDir;
				case 65:
					return VioStreetPostDir;
				case 66:
					return ComplStreetPreDir;
				case 67:
					return ComplStreetPostDir;
				case 68:
					return StreetPreDir;
				case 69:
					return StreetPostDir;
				case 70:
					return ComplSiteJur;
				case 71:
					return VioSiteJur;
				case 72:
					return Filler;
				case 73:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Writes a field by number through its property setter, so the width cut and the pad/trim
		/// rule apply exactly as for a direct assignment. A number outside 0 to 73 matches no case,
		/// and the call does nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					ComplaintNum = fieldValue;
					break;
				case 1:
					CallNum = fieldValue;
					break;
				case 2:
					DateReported = fieldValue;
					break;
				case 3:
					TimeReported = fieldValue;
					break;
				case 4:
					EnteredBy = fieldValue;
					break;
				case 5:
					EnteredDate = fieldValue;
					break;
				case 6:
					jur = fieldValue;
					break;
				case 7:
					siteNum = fieldValue;
					break;
				case 8:
					location = fieldValue;
					break;
				case 9:
					streetNum = fieldValue;
					break;
				case 10:
					streetName = fieldValue;
					break;
				case 11:
					streetSuf = fieldValue;
					break;
				case 12:
					streetApt = fieldValue;
					break;
				case 13:
					city = fieldValue;
					break;
				case 14:
					state = fieldValue;
					break;
				case 15:
					zip = fieldValue;
					break;
				case 16:
					ComplFirstName = fieldValue;
					break;
				case 17:
					ComplMiddleName = fieldValue;
					break;
				case 18:
					ComplLastName = fieldValue;
					break;
				case 19:
					ComplNameSuf = fieldValue;
					break;
				case 20:
					ComplJur = fieldValue;
					break;
				case 21:
					ComplStreetNum = fieldValue;
					break;
				case 22:
					ComplStreetName = fieldValue;
					break;
				case 23:
					ComplStreetSuf = fieldValue;
					break;
				case 24:
					ComplStreetApt = fieldValue;
					break;
				case 25:
					ComplCity = fieldValue;
					break;
				case 26:
					ComplState = fieldValue;
					break;
				case 27:
					ComplZip = fieldValue;
					break;
				case 28:
					VioVendorID = fieldValue;
					break;
				case 29:
					VendorEmSeq = fieldValue;
					break;
				case 30:
					VioJur = fieldValue;
					break;
				case 31:
					VioSiteNum = fieldValue;
					break;
				case 32:
					VioStreetNum = fieldValue;
					break;
				case 33:
					VioStreetName = fieldValue;
					break;
				case 34:
					VioStreetSuf = fieldValue;
					break;
				case 35:
					VioStreetApt = fieldValue;
					break;
				case 36:
					VioCity = fieldValue;
					break;
				case 37:
					VioState = fieldValue;
					break;
				case 38:
					VioZip = fieldValue;
					break;
				case 39:
					Filler2 = fieldValue;
					break;
				case 40:
					VioFirstName = fieldValue;
					break;
				case 41:
					VioMiddleName = fieldValue;
					break;
				case 42:
					VioLastName = fieldValue;
					break;
				case 43:
					VioNameSuf = fieldValue;
					break;
				case 44:
					AnonymousYN = fieldValue;
					break;
				case 45:
					Recontact = fieldValue;
					break;
				case 46:
					RecontactRemarks = fieldValue;
					break;
				case 47:
					Status = fieldValue;
					break;
				case 48:
					VioLocation = fieldValue;
					break;
				case 49:
					CreatedDate = fieldValue;
					break;
				case 50:
					CreatedTime = fieldValue;
					break;
				case 51:
					CreatedID = fieldValue;
					break;
				case 52:
					ModifiedDate = fieldValue;
					break;
				case 53:
					ModifiedTime = fieldValue;
					break;
				case 54:
					ModifiedID = fieldValue;
					break;
				case 55:
					NFIRSNum = fieldValue;
					break;
				case 56:
					ComplaintType = fieldValue;
					break;
				case 57:
					FireDistrict = fieldValue;
					break;
				case 58:
					ComplOfficerID = fieldValue;
					break;
				case 59:
					ApprovalDate = fieldValue;
					break;
				case 60:
					ApprovedBy = fieldValue;
					break;
				case 61:
					AgencyCode = fieldValue;
					break;
				case 62:
					ComplSiteNum = fieldValue;
					break;
				case 63:
					ComplLocation = fieldValue;
					break;
				case 64:
					VioStreetPreDir = fieldValue;
					break;
				case 65:
					VioStreetPostDir = fieldValue;
					break;
				case 66:
					ComplStreetPreDir = fieldValue;
					break;
				case 67:
					ComplStreetPostDir = fieldValue;
					break;
				case 68:
					StreetPreDir = fieldValue;
					break;
				case 69:
					StreetPostDir = fieldValue;
					break;
				case 70:
					ComplSiteJur = fieldValue;
					break;
				case 71:
					VioSiteJur = fieldValue;
					break;
				case 72:
					Filler = fieldValue;
					break;
				case 73:
					VarPortion = fieldValue;
					break;
			}
		}
		
		/// <summary>
		/// Empties every field through tSetFieldValue. Fixed fields end up as blanks of their
		/// width, or as empty strings with auto-trim on, and VarPortion becomes empty.
		/// </summary>
		public void tClearRec()
		{
			// The loop runs to tFieldCount inclusive; its last pass, 74, matches no case in
			// tSetFieldValue and has no effect.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies another record by reading its tRecBuffer and assigning it here. The values go
		/// back through this object's setters, so they follow this object's AutoTrimFields setting
		/// rather than the source's. A null source, a different type name, or any exception while
		/// reading clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
		    {
		        if (sourceRecObj != null)
		        {
		            // Only the short type name is compared, not the namespace. A same-named type
		            // from another namespace passes this test, then GetValue on this type's
		            // property throws, and the catch turns that into a clear.
		            if (sourceRecObj.GetType().Name == this.GetType().Name)
		            {
		            	// Reflection is used because the parameter is typed object. The getter
		            	// runs on the source and builds its full record string, VarPortion
		            	// included.
		            	this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
		            }
		            else
		            {
                        // Assigning an empty string runs the parse with nothing to read. The first
                        // GetField throws inside its own try, and every field receives an empty
                        // string that its setter then pads or trims.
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
		        // Any exception from the type check or the reflective read ends here, leaving this
		        // object cleared rather than holding its previous values.
		        this.tRecBuffer = string.Empty;
		    }
		}
		#endregion
		
		/// <summary>
		/// Applies the short-value rule for the fixed setters, which call it only when the value
		/// already fits the width. With trimming on, leading and trailing white space is removed,
		/// so "  AB  " becomes "AB". With it off, the value is padded on the right, so "AB" in a
		/// 5-wide field becomes "AB   ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		/// <summary>
		/// The record being parsed by the tRecBuffer setter; PrepGetField sets it and GetField
		/// reads it.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next character GetField will read. A value of -1 means the
		/// record is used up or a read failed, and every later GetField then returns an empty
		/// string.
		/// </summary>
		private short _nextStartField = 1;
		/// <summary>
		/// Accumulates the record in the tRecBuffer getter: PrepAddToRecord empties it, AddToRecord
		/// appends to it, and GetRecord reads it. These cursor and buffer fields belong to the
		/// object, so one build or parse must finish before another starts on the same object.
		/// </summary>
		private string _recordToBuild = string.Empty;
		
		private void PrepAddToRecord()
		{
			// Without this reset, a second read of tRecBuffer would append to the previous result.
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// Appends one field. A positive length pads it on the right to that width; zero or a
		/// negative length appends it unchanged, which is how VarPortion is added with -1. Padding
		/// does not cut, and the property setters are what keep fixed values within their widths.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The reset matters because a finished parse leaves the cursor at -1; without it,
			// every field of the next parse would come back empty.
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next slice of the record and moves the cursor past it. Fields must be
		/// requested in record order with their exact widths, because no offsets are looked up
		/// here. A width of zero or less takes everything that is left.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = string.Empty;
			
			try
			{
				// Once the cursor is -1, this test fails and the call returns an empty string
				// without touching the record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the 1-based cursor to Substring's 0-based index; for the first
						// field, cursor 1 gives Substring(0, 20).
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						
						// A cursor past the end means the record is used up. For a record of
						// exactly 1343 characters, the cursor after Filler is 1344, which is
						// greater than 1343, so it becomes -1 and VarPortion gets an empty string.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes the rest of the record. For a 1400-character record the cursor is
						// 1344 here, so VarPortion receives the last 57 characters.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A record too short for the requested width, or a null record, ends up here, and
				// the partial field is dropped. With a 30-character record, field 0 gets its 20
				// characters; field 1 then asks for 15 at index 20 and throws, so it and every
				// later field get empty strings.
				_nextStartField = -1;
				return string.Empty;
			}
			
			return fieldValue;
		}
		
		/// <summary>
		/// Returns the built record, padded on the right to smallestLength if it is shorter; a
		/// longer record is never cut, so VarPortion survives. Each fixed field is already padded
		/// to its width and the widths add to 1343, so the record from the tRecBuffer getter is at
		/// least 1343 characters long.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			
			//pad to the fixed record length if the buffer is too short
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = this._recordToBuild;
				}
			}
			else
			{
				// A record at or above the minimum, here 1343 fixed characters plus any
				// VarPortion, is returned unchanged.
				record = this._recordToBuild;
			}
			
			return record;
		}
	}
}
