namespace QuaveVik.Zalvero.Common.Objects
{
	using System;

	/// <summary>
	///This class provides access to all Permit fields and record-handling methods.
	/// </summary>
	[Serializable()]
	public class Permit : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Only Dispose sets this, and no member checks it, so a disposed Permit still packs and
		/// parses, and repeated Dispose calls change nothing.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Off by default, so setters pad values to full width until AutoTrimFields is set.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Scratch state shared by packing and parsing. Even reading tRecBuffer overwrites
		/// _recordToBuild, so one instance must not be packed or parsed from two threads at once.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// A short is enough because the cursor never exceeds 979.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		#region Fields

		/// <summary>
		/// Equals the sum of all 69 field widths; Filler ends at 709 + 269 = 978. Changing one
		/// width means changing this value and every later start position.
		/// </summary>
		private short _fixedRecordLength = 978;//size used for buffers (used by the entire structure)
		/// <summary>
		/// Must equal the number of cases in each index switch, because packing, parsing and
		/// tClearRec loop from 0 to this value minus 1.
		/// </summary>
		private int _fieldCount = 69;
		/// <summary>
		/// Fields start as String.Empty, not padded, whatever the trim mode; packing pads them to
		/// width.
		/// </summary>
		private string _jur = String.Empty;
		private string _siteNum = String.Empty;
		private string _alarmInstalled = String.Empty;
		private string _issued = String.Empty;
		private string _renewal = String.Empty;
		private string _borR = String.Empty;
		private string _business = String.Empty;
		private string _streetNum = String.Empty;
		private string _streetName = String.Empty;
		private string _streetSuf = String.Empty;
		private string _streetApt = String.Empty;
		private string _phone = String.Empty;
		private string _zone = String.Empty;
		private string _district = String.Empty;
		private string _sRA = String.Empty;
		private string _ownersLast = String.Empty;
		private string _ownersFirst = String.Empty;
		private string _ownersMI = String.Empty;
		private string _ownersPhone = String.Empty;
		private string _contactLast = String.Empty;
		private string _contactFirst = String.Empty;
		private string _contactMI = String.Empty;
		private string _contactPhone = String.Empty;
		private string _alarmCompanyName = String.Empty;
		private string _alarmCompanyPhone = String.Empty;
		private string _visual = String.Empty;
		private string _orthopedic = String.Empty;
		private string _hearing = String.Empty;
		private string _other = String.Empty;
		private string _hydrant1 = String.Empty;
		private string _hydrant2 = String.Empty;
		private string _hydrant3 = String.Empty;
		private string _hydrant4 = String.Empty;
		private string _hydrant5 = String.Empty;
		private string _boxAlarm = String.Empty;
		private string _comment1 = String.Empty;
		private string _comment2 = String.Empty;
		private string _cautions = String.Empty;
		private string _latitude = String.Empty;
		private string _longitude = String.Empty;
		private string _censusPrefix = String.Empty;
		private string _censusSufix = String.Empty;
		private string _engineCompany = String.Empty;
		private string _patrolZone1 = String.Empty;
		private string _patrolZone2 = String.Empty;
		private string _patrolZone3 = String.Empty;
		private string _soundex = String.Empty;
		private string _aorI = String.Empty;
		private string _patrolZone4 = String.Empty;
		private string _patrolZone5 = String.Empty;
		private string _patrolZone6 = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _modifiedInSystem = String.Empty;
		private string _nibrsCode = String.Empty;
		private string _catCode = String.Empty;
		private string _cleary = String.Empty;
		private string _abandonedYN = String.Empty;
		private string _payAlarmFee = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _falseAlarmExempt = String.Empty;
		private string _serviceArea = String.Empty;
		private string _streetPreDir = String.Empty;
		private string _streetPostDir = String.Empty;
		private string _zip = String.Empty;
		private string _filler = String.Empty;
		
		#endregion
		#region Constructors (1)
		/// <summary>
		/// Initializes a new instance of the Permit class.
		/// </summary>
		public Permit()
		{
		}
		#endregion
		#region Implements IDisposable
		/// <summary>
		/// Disposes of all system resources consumed by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes of all system resources consumed by this object.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion
		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself packs every field under the old mode and parses it
			// back through the setters under the new one, so stored values convert at once.
			// Turning trimming on strips both ends, so a right-aligned StreetNum of "   123"
			// becomes "123" and packs back as "123   ". Turning it off pads "123" to "123   ".
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Gets the number of fields in this object.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the fixed length of all records in the object.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Gets or sets the entire record buffer for this Permit.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				//make sure we're starting with a clean slate
				PrepAddToRecord();
				for (short @field = 0; @field <= (tFieldCount - 1); ++@field)
				{
					if (tFieldName(@field) != "VarPortion")
					{
						// PadRight only widens and never cuts. The setters keep each value within
						// its width, so each field lands at exactly tFieldLength characters: Jur
						// fills 0..2, SiteNum 3..12, and so on.
						AddToRecord(tGetFieldValue(@field).PadRight(tFieldLength(@field)), -1);
					}
					else if (tFieldName(@field) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(@field), -1);
					}
				}
				// The widths sum to exactly 978, so normally nothing is added here. GetRecord pads
				// a short build but never cuts a long one.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parsing is positional: each GetField call takes the next tFieldLength characters
				// in field order, and characters past 978 are ignored. If the record is too short
				// for a field, that field and every later one become empty. For example, a
				// 700-character record fills everything up to StreetPostDir but clears Zip and
				// Filler. An empty or null record clears every field.
				PrepGetField(value);
				for (short @field = 0; @field <= (tFieldCount - 1); ++@field)
				{
					if (tFieldName(@field) != "VarPortion")
					{
						// The slice goes through the public setter, so it is trimmed or padded
						// under the current AutoTrimFields mode, and an emptied field holds spaces
						// when trimming is off.
						tSetFieldValue(@field, GetField(tFieldLength(@field)));
					}
					else if (tFieldName(@field) == "VarPortion")
					{
						tSetFieldValue(@field, GetField(-1));
					}
				}
			}

		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Gets or sets the raw value for Jur
		/// </summary>
		public string Jur
		{
			get { return _jur; }
			// Every setter follows this rule with its own width. Longer input is cut to the width
			// and kept as is, even with AutoTrimFields on, so " ABCD" becomes " AB". Shorter input
			// is trimmed or right-padded by GetAutoTrimmedField. A null value throws
			// NullReferenceException at value.Length. The width here must match tFieldLength for
			// the same index, or packed and parsed positions disagree.
			set { if (value.Length > 3) {_jur = value.Substring(0, 3);} else {_jur = GetAutoTrimmedField(value, 3);} }
		}

		/// <summary>
		/// Gets or sets the raw value for SiteNum
		/// </summary>
		public string SiteNum
		{
			get { return _siteNum; }
			set { if (value.Length > 10) {_siteNum = value.Substring(0, 10);} else {_siteNum = GetAutoTrimmedField(value, 10);} }
		}

		/// <summary>
		/// Gets or sets the raw value for AlarmInstalled
		/// </summary>
		public string AlarmInstalled
		{
			get { return _alarmInstalled; }
			set { if (value.Length > 1) {_alarmInstalled = value.Substring(0, 1);} else {_alarmInstalled = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Issued
		/// </summary>
		public string Issued
		{
			get { return _issued; }
			set { if (value.Length > 8) {_issued = value.Substring(0, 8);} else {_issued = GetAutoTrimmedField(value, 8);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Renewal
		/// </summary>
		public string Renewal
		{
			get { return _renewal; }
			set { if (value.Length > 8) {_renewal = value.Substring(0, 8);} else {_renewal = GetAutoTrimmedField(value, 8);} }
		}

		/// <summary>
		/// Gets or sets the raw value for BorR
		/// </summary>
		public string BorR
		{
			get { return _borR; }
			set { if (value.Length > 1) {_borR = value.Substring(0, 1);} else {_borR = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Business
		/// </summary>
		public string Business
		{
			get { return _business; }
			set { if (value.Length > 45) {_business = value.Substring(0, 45);} else {_business = GetAutoTrimmedField(value, 45);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetNum
		/// </summary>
		public string StreetNum
		{
			get { return _streetNum; }
			set { if (value.Length > 6) {_streetNum = value.Substring(0, 6);} else {_streetNum = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetName
		/// </summary>
		public string StreetName
		{
			get { return _streetName; }
			set { if (value.Length > 25) {_streetName = value.Substring(0, 25);} else {_streetName = GetAutoTrimmedField(value, 25);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetSuf
		/// </summary>
		public string StreetSuf
		{
			get { return _streetSuf; }
			set { if (value.Length > 4) {_streetSuf = value.Substring(0, 4);} else {_streetSuf = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetApt
		/// </summary>
		public string StreetApt
		{
			get { return _streetApt; }
			set { if (value.Length > 5) {_streetApt = value.Substring(0, 5);} else {_streetApt = GetAutoTrimmedField(value, 5);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Phone
		/// </summary>
		public string Phone
		{
			get { return _phone; }
			set { if (value.Length > 14) {_phone = value.Substring(0, 14);} else {_phone = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Zone
		/// </summary>
		public string Zone
		{
			get { return _zone; }
			set { if (value.Length > 6) {_zone = value.Substring(0, 6);} else {_zone = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for District
		/// </summary>
		public string District
		{
			get { return _district; }
			set { if (value.Length > 6) {_district = value.Substring(0, 6);} else {_district = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for SRA
		/// </summary>
		public string SRA
		{
			get { return _sRA; }
			set { if (value.Length > 6) {_sRA = value.Substring(0, 6);} else {_sRA = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for OwnersLast
		/// </summary>
		public string OwnersLast
		{
			get { return _ownersLast; }
			set { if (value.Length > 20) {_ownersLast = value.Substring(0, 20);} else {_ownersLast = GetAutoTrimmedField(value, 20);} }
		}

		/// <summary>
		/// Gets or sets the raw value for OwnersFirst
		/// </summary>
		public string OwnersFirst
		{
			get { return _ownersFirst; }
			set { if (value.Length > 14) {_ownersFirst = value.Substring(0, 14);} else {_ownersFirst = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for OwnersMI
		/// </summary>
		public string OwnersMI
		{
			get { return _ownersMI; }
			set { if (value.Length > 1) {_ownersMI = value.Substring(0, 1);} else {_ownersMI = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for OwnersPhone
		/// </summary>
		public string OwnersPhone
		{
			get { return _ownersPhone; }
			set { if (value.Length > 14) {_ownersPhone = value.Substring(0, 14);} else {_ownersPhone = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ContactLast
		/// </summary>
		public string ContactLast
		{
			get { return _contactLast; }
			set { if (value.Length > 20) {_contactLast = value.Substring(0, 20);} else {_contactLast = GetAutoTrimmedField(value, 20);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ContactFirst
		/// </summary>
		public string ContactFirst
		{
			get { return _contactFirst; }
			set { if (value.Length > 14) {_contactFirst = value.Substring(0, 14);} else {_contactFirst = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ContactMI
		/// </summary>
		public string ContactMI
		{
			get { return _contactMI; }
			set { if (value.Length > 1) {_contactMI = value.Substring(0, 1);} else {_contactMI = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ContactPhone
		/// </summary>
		public string ContactPhone
		{
			get { return _contactPhone; }
			set { if (value.Length > 14) {_contactPhone = value.Substring(0, 14);} else {_contactPhone = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for AlarmCompanyName
		/// </summary>
		public string AlarmCompanyName
		{
			get { return _alarmCompanyName; }
			set { if (value.Length > 45) {_alarmCompanyName = value.Substring(0, 45);} else {_alarmCompanyName = GetAutoTrimmedField(value, 45);} }
		}

		/// <summary>
		/// Gets or sets the raw value for AlarmCompanyPhone
		/// </summary>
		public string AlarmCompanyPhone
		{
			get { return _alarmCompanyPhone; }
			set { if (value.Length > 14) {_alarmCompanyPhone = value.Substring(0, 14);} else {_alarmCompanyPhone = GetAutoTrimmedField(value, 14);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Visual
		/// </summary>
		public string Visual
		{
			get { return _visual; }
			set { if (value.Length > 4) {_visual = value.Substring(0, 4);} else {_visual = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Orthopedic
		/// </summary>
		public string Orthopedic
		{
			get { return _orthopedic; }
			set { if (value.Length > 4) {_orthopedic = value.Substring(0, 4);} else {_orthopedic = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hearing
		/// </summary>
		public string Hearing
		{
			get { return _hearing; }
			set { if (value.Length > 4) {_hearing = value.Substring(0, 4);} else {_hearing = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Other
		/// </summary>
		public string Other
		{
			get { return _other; }
			set { if (value.Length > 4) {_other = value.Substring(0, 4);} else {_other = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hydrant1
		/// </summary>
		public string Hydrant1
		{
			get { return _hydrant1; }
			set { if (value.Length > 7) {_hydrant1 = value.Substring(0, 7);} else {_hydrant1 = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hydrant2
		/// </summary>
		public string Hydrant2
		{
			get { return _hydrant2; }
			set { if (value.Length > 7) {_hydrant2 = value.Substring(0, 7);} else {_hydrant2 = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hydrant3
		/// </summary>
		public string Hydrant3
		{
			get { return _hydrant3; }
			set { if (value.Length > 7) {_hydrant3 = value.Substring(0, 7);} else {_hydrant3 = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hydrant4
		/// </summary>
		public string Hydrant4
		{
			get { return _hydrant4; }
			set { if (value.Length > 7) {_hydrant4 = value.Substring(0, 7);} else {_hydrant4 = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Hydrant5
		/// </summary>
		public string Hydrant5
		{
			get { return _hydrant5; }
			set { if (value.Length > 7) {_hydrant5 = value.Substring(0, 7);} else {_hydrant5 = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for BoxAlarm
		/// </summary>
		public string BoxAlarm
		{
			get { return _boxAlarm; }
			set { if (value.Length > 10) {_boxAlarm = value.Substring(0, 10);} else {_boxAlarm = GetAutoTrimmedField(value, 10);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Comment1
		/// </summary>
		public string Comment1
		{
			get { return _comment1; }
			set { if (value.Length > 60) {_comment1 = value.Substring(0, 60);} else {_comment1 = GetAutoTrimmedField(value, 60);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Comment2
		/// </summary>
		public string Comment2
		{
			get { return _comment2; }
			set { if (value.Length > 60) {_comment2 = value.Substring(0, 60);} else {_comment2 = GetAutoTrimmedField(value, 60);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Cautions
		/// </summary>
		public string Cautions
		{
			get { return _cautions; }
			set { if (value.Length > 60) {_cautions = value.Substring(0, 60);} else {_cautions = GetAutoTrimmedField(value, 60);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Latitude
		/// </summary>
		public string Latitude
		{
			get { return _latitude; }
			set { if (value.Length > 20) {_latitude = value.Substring(0, 20);} else {_latitude = GetAutoTrimmedField(value, 20);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Longitude
		/// </summary>
		public string Longitude
		{
			get { return _longitude; }
			set { if (value.Length > 20) {_longitude = value.Substring(0, 20);} else {_longitude = GetAutoTrimmedField(value, 20);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CensusPrefix
		/// </summary>
		public string CensusPrefix
		{
			get { return _censusPrefix; }
			set { if (value.Length > 4) {_censusPrefix = value.Substring(0, 4);} else {_censusPrefix = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CensusSufix
		/// </summary>
		public string CensusSufix
		{
			get { return _censusSufix; }
			set { if (value.Length > 2) {_censusSufix = value.Substring(0, 2);} else {_censusSufix = GetAutoTrimmedField(value, 2);} }
		}

		/// <summary>
		/// Gets or sets the raw value for EngineCompany
		/// </summary>
		public string EngineCompany
		{
			get { return _engineCompany; }
			set { if (value.Length > 6) {_engineCompany = value.Substring(0, 6);} else {_engineCompany = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone1
		/// </summary>
		public string PatrolZone1
		{
			get { return _patrolZone1; }
			set { if (value.Length > 6) {_patrolZone1 = value.Substring(0, 6);} else {_patrolZone1 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone2
		/// </summary>
		public string PatrolZone2
		{
			get { return _patrolZone2; }
			set { if (value.Length > 6) {_patrolZone2 = value.Substring(0, 6);} else {_patrolZone2 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone3
		/// </summary>
		public string PatrolZone3
		{
			get { return _patrolZone3; }
			set { if (value.Length > 6) {_patrolZone3 = value.Substring(0, 6);} else {_patrolZone3 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Soundex
		/// </summary>
		public string Soundex
		{
			get { return _soundex; }
			set { if (value.Length > 5) {_soundex = value.Substring(0, 5);} else {_soundex = GetAutoTrimmedField(value, 5);} }
		}

		/// <summary>
		/// Gets or sets the raw value for AorI
		/// </summary>
		public string AorI
		{
			get { return _aorI; }
			set { if (value.Length > 1) {_aorI = value.Substring(0, 1);} else {_aorI = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone4
		/// </summary>
		public string PatrolZone4
		{
			get { return _patrolZone4; }
			set { if (value.Length > 6) {_patrolZone4 = value.Substring(0, 6);} else {_patrolZone4 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone5
		/// </summary>
		public string PatrolZone5
		{
			get { return _patrolZone5; }
			set { if (value.Length > 6) {_patrolZone5 = value.Substring(0, 6);} else {_patrolZone5 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PatrolZone6
		/// </summary>
		public string PatrolZone6
		{
			get { return _patrolZone6; }
			set { if (value.Length > 6) {_patrolZone6 = value.Substring(0, 6);} else {_patrolZone6 = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ModifiedDate
		/// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set { if (value.Length > 8) {_modifiedDate = value.Substring(0, 8);} else {_modifiedDate = GetAutoTrimmedField(value, 8);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ModifiedTime
		/// </summary>
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set { if (value.Length > 4) {_modifiedTime = value.Substring(0, 4);} else {_modifiedTime = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ModifiedID
		/// </summary>
		public string ModifiedID
		{
			get { return _modifiedID; }
			set { if (value.Length > 7) {_modifiedID = value.Substring(0, 7);} else {_modifiedID = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ModifiedInSystem
		/// </summary>
		public string ModifiedInSystem
		{
			get { return _modifiedInSystem; }
			set { if (value.Length > 3) {_modifiedInSystem = value.Substring(0, 3);} else {_modifiedInSystem = GetAutoTrimmedField(value, 3);} }
		}

		/// <summary>
		/// Gets or sets the raw value for NibrsCode
		/// </summary>
		public string NibrsCode
		{
			get { return _nibrsCode; }
			set { if (value.Length > 2) {_nibrsCode = value.Substring(0, 2);} else {_nibrsCode = GetAutoTrimmedField(value, 2);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CatCode
		/// </summary>
		public string CatCode
		{
			get { return _catCode; }
			set { if (value.Length > 2) {_catCode = value.Substring(0, 2);} else {_catCode = GetAutoTrimmedField(value, 2);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Cleary
		/// </summary>
		public string Cleary
		{
			get { return _cleary; }
			set { if (value.Length > 1) {_cleary = value.Substring(0, 1);} else {_cleary = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for AbandonedYN
		/// </summary>
		public string AbandonedYN
		{
			get { return _abandonedYN; }
			set { if (value.Length > 1) {_abandonedYN = value.Substring(0, 1);} else {_abandonedYN = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for PayAlarmFee
		/// </summary>
		public string PayAlarmFee
		{
			get { return _payAlarmFee; }
			set { if (value.Length > 1) {_payAlarmFee = value.Substring(0, 1);} else {_payAlarmFee = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CreatedDate
		/// </summary>
		public string CreatedDate
		{
			get { return _createdDate; }
			set { if (value.Length > 8) {_createdDate = value.Substring(0, 8);} else {_createdDate = GetAutoTrimmedField(value, 8);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CreatedTime
		/// </summary>
		public string CreatedTime
		{
			get { return _createdTime; }
			set { if (value.Length > 4) {_createdTime = value.Substring(0, 4);} else {_createdTime = GetAutoTrimmedField(value, 4);} }
		}

		/// <summary>
		/// Gets or sets the raw value for CreatedID
		/// </summary>
		public string CreatedID
		{
			get { return _createdID; }
			set { if (value.Length > 7) {_createdID = value.Substring(0, 7);} else {_createdID = GetAutoTrimmedField(value, 7);} }
		}

		/// <summary>
		/// Gets or sets the raw value for FalseAlarmExempt
		/// </summary>
		public string FalseAlarmExempt
		{
			get { return _falseAlarmExempt; }
			set { if (value.Length > 1) {_falseAlarmExempt = value.Substring(0, 1);} else {_falseAlarmExempt = GetAutoTrimmedField(value, 1);} }
		}

		/// <summary>
		/// Gets or sets the raw value for ServiceArea
		/// </summary>
		public string ServiceArea
		{
			get { return _serviceArea; }
			set { if (value.Length > 6) {_serviceArea = value.Substring(0, 6);} else {_serviceArea = GetAutoTrimmedField(value, 6);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetPreDir
		/// </summary>
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set { if (value.Length > 2) {_streetPreDir = value.Substring(0, 2);} else {_streetPreDir = GetAutoTrimmedField(value, 2);} }
		}

		/// <summary>
		/// Gets or sets the raw value for StreetPostDir
		/// </summary>
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set { if (value.Length > 2) {_streetPostDir = value.Substring(0, 2);} else {_streetPostDir = GetAutoTrimmedField(value, 2);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Zip
		/// </summary>
		public string Zip
		{
			get { return _zip; }
			set { if (value.Length > 10) {_zip = value.Substring(0, 10);} else {_zip = GetAutoTrimmedField(value, 10);} }
		}

		/// <summary>
		/// Gets or sets the raw value for Filler
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			// Filler is the last and widest field and takes the final 269 characters up to 978. If
			// fewer than 269 remain when parsing, it is cleared rather than partly filled.
			set { if (value.Length > 269) {_filler = value.Substring(0, 269);} else {_filler = GetAutoTrimmedField(value, 269);} }
		}

		#endregion
		#region Meta Data Methods
		/// <summary>
		/// Gets the name for a specific field by field index (starting at zero).
		/// </summary>
		/// <param name="fieldNumber">Number of the field to return the name of (first field is 0)</param>
		/// <returns>String of the name of the field.</returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// The name, start, length, get and set switches and tFieldByName must give each
				// field the same index. Out-of-range indices return String.Empty.
				case (0  ): {return "Jur";}
				case (1  ): {return "SiteNum";}
				case (2  ): {return "AlarmInstalled";}
				case (3  ): {return "Issued";}
				case (4  ): {return "Renewal";}
				case (5  ): {return "BorR";}
				case (6  ): {return "Business";}
				case (7  ): {return "StreetNum";}
				case (8  ): {return "StreetName";}
				case (9  ): {return "StreetSuf";}
				case (10 ): {return "StreetApt";}
				case (11 ): {return "Phone";}
				case (12 ): {return "Zone";}
				case (13 ): {return "District";}
				case (14 ): {return "SRA";}
				case (15 ): {return "OwnersLast";}
				case (16 ): {return "OwnersFirst";}
				case (17 ): {return "OwnersMI";}
				case (18 ): {return "OwnersPhone";}
				case (19 ): {return "ContactLast";}
				case (20 ): {return "ContactFirst";}
				case (21 ): {return "ContactMI";}
				case (22 ): {return "ContactPhone";}
				case (23 ): {return "AlarmCompanyName";}
				case (24 ): {return "AlarmCompanyPhone";}
				case (25 ): {return "Visual";}
				case (26 ): {return "Orthopedic";}
				case (27 ): {return "Hearing";}
				case (28 ): {return "Other";}
				case (29 ): {return "Hydrant1";}
				case (30 ): {return "Hydrant2";}
				case (31 ): {return "Hydrant3";}
				case (32 ): {return "Hydrant4";}
				case (33 ): {return "Hydrant5";}
				case (34 ): {return "BoxAlarm";}
				case (35 ): {return "Comment1";}
				case (36 ): {return "Comment2";}
				case (37 ): {return "Cautions";}
				case (38 ): {return "Latitude";}
				case (39 ): {return "Longitude";}
				case (40 ): {return "CensusPrefix";}
				case (41 ): {return "CensusSufix";}
				case (42 ): {return "EngineCompany";}
				case (43 ): {return "PatrolZone1";}
				case (44 ): {return "PatrolZone2";}
				case (45 ): {return "PatrolZone3";}
				case (46 ): {return "Soundex";}
				case (47 ): {return "AorI";}
				case (48 ): {return "PatrolZone4";}
				case (49 ): {return "PatrolZone5";}
				case (50 ): {return "PatrolZone6";}
				case (51 ): {return "ModifiedDate";}
				case (52 ): {return "ModifiedTime";}
				case (53 ): {return "ModifiedID";}
				case (54 ): {return "ModifiedInSystem";}
				case (55 ): {return "NibrsCode";}
				case (56 ): {return "CatCode";}
				case (57 ): {return "Cleary";}
				case (58 ): {return "AbandonedYN";}
				case (59 ): {return "PayAlarmFee";}
				case (60 ): {return "CreatedDate";}
				case (61 ): {return "CreatedTime";}
				case (62 ): {return "CreatedID";}
				case (63 ): {return "FalseAlarmExempt";}
				case (64 ): {return "ServiceArea";}
				case (65 ): {return "StreetPreDir";}
				case (66 ): {return "StreetPostDir";}
				case (67 ): {return "Zip";}
				case (68 ): {return "Filler";}
				default: {return String.Empty;}
			}
		}

		/// <summary>
		/// Gets the index (starting with 0) of the number of a particular field by its name.
		/// </summary>
		/// <param name="fieldName">Name of the field to return the number of (first field is 0)</param>
		/// <returns>Number of the field by index (-1 if not found).</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "jur" returns -1.
			switch (fieldName)
			{
				case ("Jur"): {return (0);}
				case ("SiteNum"): {return (1);}
				case ("AlarmInstalled"): {return (2);}
				case ("Issued"): {return (3);}
				case ("Renewal"): {return (4);}
				case ("BorR"): {return (5);}
				case ("Business"): {return (6);}
				case ("StreetNum"): {return (7);}
				case ("StreetName"): {return (8);}
				case ("StreetSuf"): {return (9);}
				case ("StreetApt"): {return (10);}
				case ("Phone"): {return (11);}
				case ("Zone"): {return (12);}
				case ("District"): {return (13);}
				case ("SRA"): {return (14);}
				case ("OwnersLast"): {return (15);}
				case ("OwnersFirst"): {return (16);}
				case ("OwnersMI"): {return (17);}
				case ("OwnersPhone"): {return (18);}
				case ("ContactLast"): {return (19);}
				case ("ContactFirst"): {return (20);}
				case ("ContactMI"): {return (21);}
				case ("ContactPhone"): {return (22);}
				case ("AlarmCompanyName"): {return (23);}
				case ("AlarmCompanyPhone"): {return (24);}
				case ("Visual"): {return (25);}
				case ("Orthopedic"): {return (26);}
				case ("Hearing"): {return (27);}
				case ("Other"): {return (28);}
				case ("Hydrant1"): {return (29);}
				case ("Hydrant2"): {return (30);}
				case ("Hydrant3"): {return (31);}
				case ("Hydrant4"): {return (32);}
				case ("Hydrant5"): {return (33);}
				case ("BoxAlarm"): {return (34);}
				case ("Comment1"): {return (35);}
				case ("Comment2"): {return (36);}
				case ("Cautions"): {return (37);}
				case ("Latitude"): {return (38);}
				case ("Longitude"): {return (39);}
				case ("CensusPrefix"): {return (40);}
				case ("CensusSufix"): {return (41);}
				case ("EngineCompany"): {return (42);}
				case ("PatrolZone1"): {return (43);}
				case ("PatrolZone2"): {return (44);}
				case ("PatrolZone3"): {return (45);}
				case ("Soundex"): {return (46);}
				case ("AorI"): {return (47);}
				case ("PatrolZone4"): {return (48);}
				case ("PatrolZone5"): {return (49);}
				case ("PatrolZone6"): {return (50);}
				case ("ModifiedDate"): {return (51);}
				case ("ModifiedTime"): {return (52);}
				case ("ModifiedID"): {return (53);}
				case ("ModifiedInSystem"): {return (54);}
				case ("NibrsCode"): {return (55);}
				case ("CatCode"): {return (56);}
				case ("Cleary"): {return (57);}
				case ("AbandonedYN"): {return (58);}
				case ("PayAlarmFee"): {return (59);}
				case ("CreatedDate"): {return (60);}
				case ("CreatedTime"): {return (61);}
				case ("CreatedID"): {return (62);}
				case ("FalseAlarmExempt"): {return (63);}
				case ("ServiceArea"): {return (64);}
				case ("StreetPreDir"): {return (65);}
				case ("StreetPostDir"): {return (66);}
				case ("Zip"): {return (67);}
				case ("Filler"): {return (68);}
				default: {return -1;}
			}
		}

		/// <summary>
		/// Gets the starting position for a field by field index (starting at zero).
		/// </summary>
		/// <param name="fieldNumber">Number of the field to return the start position of (first field is 0)</param>
		/// <returns>Start position of the field.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// Packing and parsing never read these offsets; they walk tFieldLength in order.
				// Each start must therefore equal the previous start plus its length. For example,
				// Business starts at 31 with length 45, so StreetNum starts at 76. Out-of-range
				// indices return 0.
				case (0  ): {return 0;}
				case (1  ): {return 3;}
				case (2  ): {return 13;}
				case (3  ): {return 14;}
				case (4  ): {return 22;}
				case (5  ): {return 30;}
				case (6  ): {return 31;}
				case (7  ): {return 76;}
				case (8  ): {return 82;}
				case (9  ): {return 107;}
				case (10 ): {return 111;}
				case (11 ): {return 116;}
				case (12 ): {return 130;}
				case (13 ): {return 136;}
				case (14 ): {return 142;}
				case (15 ): {return 148;}
				case (16 ): {return 168;}
				case (17 ): {return 182;}
				case (18 ): {return 183;}
				case (19 ): {return 197;}
				case (20 ): {return 217;}
				case (21 ): {return 231;}
				case (22 ): {return 232;}
				case (23 ): {return 246;}
				case (24 ): {return 291;}
				case (25 ): {return 305;}
				case (26 ): {return 309;}
				case (27 ): {return 313;}
				case (28 ): {return 317;}
				case (29 ): {return 321;}
				case (30 ): {return 328;}
				case (31 ): {return 335;}
				case (32 ): {return 342;}
				case (33 ): {return 349;}
				case (34 ): {return 356;}
				case (35 ): {return 366;}
				case (36 ): {return 426;}
				case (37 ): {return 486;}
				case (38 ): {return 546;}
				case (39 ): {return 566;}
				case (40 ): {return 586;}
				case (41 ): {return 590;}
				case (42 ): {return 592;}
				case (43 ): {return 598;}
				case (44 ): {return 604;}
				case (45 ): {return 610;}
				case (46 ): {return 616;}
				case (47 ): {return 621;}
				case (48 ): {return 622;}
				case (49 ): {return 628;}
				case (50 ): {return 634;}
				case (51 ): {return 640;}
				case (52 ): {return 648;}
				case (53 ): {return 652;}
				case (54 ): {return 659;}
				case (55 ): {return 662;}
				case (56 ): {return 664;}
				case (57 ): {return 666;}
				case (58 ): {return 667;}
				case (59 ): {return 668;}
				case (60 ): {return 669;}
				case (61 ): {return 677;}
				case (62 ): {return 681;}
				case (63 ): {return 688;}
				case (64 ): {return 689;}
				case (65 ): {return 695;}
				case (66 ): {return 697;}
				case (67 ): {return 699;}
				case (68 ): {return 709;}
				default: {return 0;}
			}
		}

		/// <summary>
		/// Gets the firld length for a field by field index (starting at zero).
		/// </summary>
		/// <param name="fieldNumber">Number of the field to return the length of (first field is 0)</param>
		/// <returns>Length of the field.</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// These widths define the packed layout and must match the limits in the matching
				// property setters. Out-of-range indices return 0, so they look like an empty
				// field at the start of the record.
				case (0  ): {return 3;}
				case (1  ): {return 10;}
				case (2  ): {return 1;}
				case (3  ): {return 8;}
				case (4  ): {return 8;}
				case (5  ): {return 1;}
				case (6  ): {return 45;}
				case (7  ): {return 6;}
				case (8  ): {return 25;}
				case (9  ): {return 4;}
				case (10 ): {return 5;}
				case (11 ): {return 14;}
				case (12 ): {return 6;}
				case (13 ): {return 6;}
				case (14 ): {return 6;}
				case (15 ): {return 20;}
				case (16 ): {return 14;}
				case (17 ): {return 1;}
				case (18 ): {return 14;}
				case (19 ): {return 20;}
				case (20 ): {return 14;}
				case (21 ): {return 1;}
				case (22 ): {return 14;}
				case (23 ): {return 45;}
				case (24 ): {return 14;}
				case (25 ): {return 4;}
				case (26 ): {return 4;}
				case (27 ): {return 4;}
				case (28 ): {return 4;}
				case (29 ): {return 7;}
				case (30 ): {return 7;}
				case (31 ): {return 7;}
				case (32 ): {return 7;}
				case (33 ): {return 7;}
				case (34 ): {return 10;}
				case (35 ): {return 60;}
				case (36 ): {return 60;}
				case (37 ): {return 60;}
				case (38 ): {return 20;}
				case (39 ): {return 20;}
				case (40 ): {return 4;}
				case (41 ): {return 2;}
				case (42 ): {return 6;}
				case (43 ): {return 6;}
				case (44 ): {return 6;}
				case (45 ): {return 6;}
				case (46 ): {return 5;}
				case (47 ): {return 1;}
				case (48 ): {return 6;}
				case (49 ): {return 6;}
				case (50 ): {return 6;}
				case (51 ): {return 8;}
				case (52 ): {return 4;}
				case (53 ): {return 7;}
				case (54 ): {return 3;}
				case (55 ): {return 2;}
				case (56 ): {return 2;}
				case (57 ): {return 1;}
				case (58 ): {return 1;}
				case (59 ): {return 1;}
				case (60 ): {return 8;}
				case (61 ): {return 4;}
				case (62 ): {return 7;}
				case (63 ): {return 1;}
				case (64 ): {return 6;}
				case (65 ): {return 2;}
				case (66 ): {return 2;}
				case (67 ): {return 10;}
				case (68 ): {return 269;}
				default: {return 0;}
			}
		}


		/// <summary>
		/// Gets the value of a field by index (starting at zero).
		/// </summary>
		/// <param name="fieldNumber">Number of the field to return the value of (first field is
		/// 0)</param>
		/// <returns>Value of the specified field.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Values come back as stored: padded to full width unless AutoTrimFields was on when
			// they were set.
			switch (fieldNumber)
			{
				case (0  ): {return Jur;}
				case (1  ): {return SiteNum;}
				case (2  ): {return AlarmInstalled;}
				case (3  ): {return Issued;}
				case (4  ): {return Renewal;}
				case (5  ): {return BorR;}
				case (6  ): {return Business;}
				case (7  ): {return StreetNum;}
				case (8  ): {return StreetName;}
				case (9  ): {return StreetSuf;}
				case (10 ): {return StreetApt;}
				case (11 ): {return Phone;}
				case (12 ): {return Zone;}
				case (13 ): {return District;}
				case (14 ): {return SRA;}
				case (15 ): {return OwnersLast;}
				case (16 ): {return OwnersFirst;}
				case (17 ): {return OwnersMI;}
				case (18 ): {return OwnersPhone;}
				case (19 ): {return ContactLast;}
				case (20 ): {return ContactFirst;}
				case (21 ): {return ContactMI;}
				case (22 ): {return ContactPhone;}
				case (23 ): {return AlarmCompanyName;}
				case (24 ): {return AlarmCompanyPhone;}
				case (25 ): {return Visual;}
				case (26 ): {return Orthopedic;}
				case (27 ): {return Hearing;}
				case (28 ): {return Other;}
				case (29 ): {return Hydrant1;}
				case (30 ): {return Hydrant2;}
				case (31 ): {return Hydrant3;}
				case (32 ): {return Hydrant4;}
				case (33 ): {return Hydrant5;}
				case (34 ): {return BoxAlarm;}
				case (35 ): {return Comment1;}
				case (36 ): {return Comment2;}
				case (37 ): {return Cautions;}
				case (38 ): {return Latitude;}
				case (39 ): {return Longitude;}
				case (40 ): {return CensusPrefix;}
				case (41 ): {return CensusSufix;}
				case (42 ): {return EngineCompany;}
				case (43 ): {return PatrolZone1;}
				case (44 ): {return PatrolZone2;}
				case (45 ): {return PatrolZone3;}
				case (46 ): {return Soundex;}
				case (47 ): {return AorI;}
				case (48 ): {return PatrolZone4;}
				case (49 ): {return PatrolZone5;}
				case (50 ): {return PatrolZone6;}
				case (51 ): {return ModifiedDate;}
				case (52 ): {return ModifiedTime;}
				case (53 ): {return ModifiedID;}
				case (54 ): {return ModifiedInSystem;}
				case (55 ): {return NibrsCode;}
				case (56 ): {return CatCode;}
				case (57 ): {return Cleary;}
				case (58 ): {return AbandonedYN;}
				case (59 ): {return PayAlarmFee;}
				case (60 ): {return CreatedDate;}
				case (61 ): {return CreatedTime;}
				case (62 ): {return CreatedID;}
				case (63 ): {return FalseAlarmExempt;}
				case (64 ): {return ServiceArea;}
				case (65 ): {return StreetPreDir;}
				case (66 ): {return StreetPostDir;}
				case (67 ): {return Zip;}
				case (68 ): {return Filler;}
				default: {return String.Empty;}
			}
		}

		/// <summary>
		/// Sets the value for the specified field by number (0 is first field).
		/// </summary>
		/// <param name="fieldNumber">Number of the field to set the value of (first field is 0)</param>
		/// <param name="fieldValue">String with the value to set field to.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				// Values go through the property setters, so they are cut, trimmed or padded.
				// Indices outside 0..68 are ignored without error, and a null value throws.
				case (0  ): {Jur = fieldValue;break;}
				case (1  ): {SiteNum = fieldValue;break;}
				case (2  ): {AlarmInstalled = fieldValue;break;}
				case (3  ): {Issued = fieldValue;break;}
				case (4  ): {Renewal = fieldValue;break;}
				case (5  ): {BorR = fieldValue;break;}
				case (6  ): {Business = fieldValue;break;}
				case (7  ): {StreetNum = fieldValue;break;}
				case (8  ): {StreetName = fieldValue;break;}
				case (9  ): {StreetSuf = fieldValue;break;}
				case (10 ): {StreetApt = fieldValue;break;}
				case (11 ): {Phone = fieldValue;break;}
				case (12 ): {Zone = fieldValue;break;}
				case (13 ): {District = fieldValue;break;}
				case (14 ): {SRA = fieldValue;break;}
				case (15 ): {OwnersLast = fieldValue;break;}
				case (16 ): {OwnersFirst = fieldValue;break;}
				case (17 ): {OwnersMI = fieldValue;break;}
				case (18 ): {OwnersPhone = fieldValue;break;}
				case (19 ): {ContactLast = fieldValue;break;}
				case (20 ): {ContactFirst = fieldValue;break;}
				case (21 ): {ContactMI = fieldValue;break;}
				case (22 ): {ContactPhone = fieldValue;break;}
				case (23 ): {AlarmCompanyName = fieldValue;break;}
				case (24 ): {AlarmCompanyPhone = fieldValue;break;}
				case (25 ): {Visual = fieldValue;break;}
				case (26 ): {Orthopedic = fieldValue;break;}
				case (27 ): {Hearing = fieldValue;break;}
				case (28 ): {Other = fieldValue;break;}
				case (29 ): {Hydrant1 = fieldValue;break;}
				case (30 ): {Hydrant2 = fieldValue;break;}
				case (31 ): {Hydrant3 = fieldValue;break;}
				case (32 ): {Hydrant4 = fieldValue;break;}
				case (33 ): {Hydrant5 = fieldValue;break;}
				case (34 ): {BoxAlarm = fieldValue;break;}
				case (35 ): {Comment1 = fieldValue;break;}
				case (36 ): {Comment2 = fieldValue;break;}
				case (37 ): {Cautions = fieldValue;break;}
				case (38 ): {Latitude = fieldValue;break;}
				case (39 ): {Longitude = fieldValue;break;}
				case (40 ): {CensusPrefix = fieldValue;break;}
				case (41 ): {CensusSufix = fieldValue;break;}
				case (42 ): {EngineCompany = fieldValue;break;}
				case (43 ): {PatrolZone1 = fieldValue;break;}
				case (44 ): {PatrolZone2 = fieldValue;break;}
				case (45 ): {PatrolZone3 = fieldValue;break;}
				case (46 ): {Soundex = fieldValue;break;}
				case (47 ): {AorI = fieldValue;break;}
				case (48 ): {PatrolZone4 = fieldValue;break;}
				case (49 ): {PatrolZone5 = fieldValue;break;}
				case (50 ): {PatrolZone6 = fieldValue;break;}
				case (51 ): {ModifiedDate = fieldValue;break;}
				case (52 ): {ModifiedTime = fieldValue;break;}
				case (53 ): {ModifiedID = fieldValue;break;}
				case (54 ): {ModifiedInSystem = fieldValue;break;}
				case (55 ): {NibrsCode = fieldValue;break;}
				case (56 ): {CatCode = fieldValue;break;}
				case (57 ): {Cleary = fieldValue;break;}
				case (58 ): {AbandonedYN = fieldValue;break;}
				case (59 ): {PayAlarmFee = fieldValue;break;}
				case (60 ): {CreatedDate = fieldValue;break;}
				case (61 ): {CreatedTime = fieldValue;break;}
				case (62 ): {CreatedID = fieldValue;break;}
				case (63 ): {FalseAlarmExempt = fieldValue;break;}
				case (64 ): {ServiceArea = fieldValue;break;}
				case (65 ): {StreetPreDir = fieldValue;break;}
				case (66 ): {StreetPostDir = fieldValue;break;}
				case (67 ): {Zip = fieldValue;break;}
				case (68 ): {Filler = fieldValue;break;}
				default: {break;}
			}
		}

		/// <summary>
		/// Clears all of the fields to an empty state
		/// </summary>
		public void tClearRec()
		{
			for (short field = 0; field <= (tFieldCount - 1); ++field)
			{
				// With AutoTrimFields off, a cleared field holds spaces to its full width rather
				// than an empty string.
				tSetFieldValue(field, String.Empty);
			}
		}

		/// <summary>
		/// Copies the contents of another object of the same type to this object's contents (or clears all fields if not same type).
		/// </summary>
		/// <param name="sourceRecObj">Instance of the object whose contents will be copied to this instance.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source clears this record, as a source of another type does.
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. If the source has the same name but
					// is not a Permit, GetValue throws and the catch clears this record. A
					// subclass with a different name is cleared by the else branch.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the packed buffer, so values are re-trimmed or
						// re-padded under this instance's AutoTrimFields setting, not the
						// source's.
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception from reflection or from the source's packing leaves this record
				// cleared.
				this.tRecBuffer = String.Empty;
			}

		}
		#endregion
		#region Helper Methods

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace and does not pad, so stored
				// values can be shorter than the field. Packing restores the width on the right.
				return fieldValue.Trim();
			}
			else
			{
				// Pads only; callers have already cut values longer than fieldLength.
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Prepares the object to add fields using AddToRecord
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}

		/// <summary>
		/// Adds another field to the previously cleared buffer record in preparation for returning it to the caller (typically a property Get which returns the entire static binary buffer).  NO LEFT-JUSTIFICATION IS PERFORMED.  Numeric fields therefore will lose no leading zeroes.
		/// </summary>
		/// <param name="field">Field to add to the record (at the end)</param>
		/// <param name="fieldLength">Length of the field to be added - to ensure the entire fixed length of that field is added, or - 1 to preserve all values and add field without padding to full length.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// Pads but never truncates, so an over-long field would push every later field to
				// the right. tRecBuffer always passes -1 because it pads the value itself first.
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else //don't RPad the field, we want exact contents in case it's variable length record, too
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		/// <summary>
		/// Prepares the passed-in entire record value preparatory to pulling the fields out of the record using GetField
		/// </summary>
		/// <param name="entireRecord">Entire record image to pull fields out of.</param>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor doubles as a stop flag: -1 means nothing more will be read.
			this._nextStartField = 1;//remember that the string indexes start at 1
		}

		/// <summary>
		/// Gets the next field from the entire record that was initialized with PrepGetField.
		/// </summary>
		/// <param name="fieldLength">Length of the field to return - or, -1 if parse rest of record.</param>
		/// <returns>String value of the next field read from the record.</returns>
		private string GetField(short fieldLength)
		{
			string nextField = String.Empty;
			try
			{
				// Once the cursor is -1, whether from reaching the end or from an earlier failure,
				// every further call returns String.Empty.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. The
						// catch then empties this field instead of returning the partial tail.
						nextField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Uses > rather than >=. After the last character is consumed the cursor
						// is Length + 1, for example 979 for a 978-character record, and that
						// marks the end.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// With -1 the whole rest of the record is returned and the cursor stops.
						nextField = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Stopping the cursor here makes all later fields empty as well.
				this._nextStartField = -1;
				return String.Empty;
			}
			return nextField;

		}

		/// <summary>
		/// Gets the record out of the buffer being readied for input - checks that it's at least a minimum length (for fixed-length fully-buffered input) and if the minimum length is not met it adds blank spaces to the end to ensure the minimum length is satisfied.
		/// </summary>
		/// <param name="smallestLength">Smallest length of the record that must be returned from this method to ensure the record is the fixed length.</param>
		/// <returns>Entire fixed-length record image.</returns>
		private string GetRecord(short smallestLength)
		{
			string entireRecord = string.Empty;

			//if we're not yet satisfying the full length, pad out the rest of the record so it is until it is.  This is important for some buffered records, which must be the full length
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already yields exactly smallestLength characters, so the Substring
					// never shortens the result.
					entireRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					entireRecord = this._recordToBuild;
				}
			}
			else
			{
				// A build longer than smallestLength is returned unchanged, not cut to the fixed
				// length.
				entireRecord = this._recordToBuild;
			}

			return entireRecord;

		}
		#endregion
	}
}
