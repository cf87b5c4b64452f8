/*
 * Holds one patient record as 77 string fields and converts it to and from a single fixed-width
 * line of 1290 characters. Each field has a public property whose setter cuts the value to the
 * field's width and then either trims it or right-pads it, depending on AutoTrimFields. The
 * tFieldName, tFieldStartPosition and tFieldLength tables describe the same layout by field
 * number, 0 to 76. Reading tRecBuffer walks the fields in number order through tGetFieldValue,
 * pads each one to its width and appends it to _recordToBuild. Writing tRecBuffer slices the
 * incoming string from left to right, keeping its place in _nextStartField, and passes each slice
 * to tSetFieldValue. The property caps, the name, start and width tables, and the two switch
 * methods must stay in step, because the record layout comes only from the order in which the
 * loops visit field numbers.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// Patient - Patient Information
	/// </summary>
	[Serializable()]
	public class Patient : IDisposable, IZalveroCommonObject
	{

		#region Private Fields

		/// <summary>
		/// Total width of the layout: the last field, filler, starts at 803 and is 487 wide, and
		/// 803 + 487 = 1290. GetRecord pads any shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 1290;
		/// <summary>
		/// Number of fields. The record loops run field numbers 0 through 76, so adding a field
		/// means raising this count and extending every switch table below with a matching case.
		/// </summary>
		private int _fieldCount = 77;
		/// <summary>
		/// Every field starts as an empty string, not null. This lets tGetFieldValue and the
		/// tRecBuffer getter call PadRight on any field before it has been set.
		/// </summary>
		private string _patientNum = string.Empty;
		private string _agencyCode = string.Empty;
		private string _caseDate = string.Empty;
		private string _pcrNum = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _lastName = string.Empty;
		private string _nameQual = string.Empty;
		private string _jur = string.Empty;
		private string _site = string.Empty;
		private string _location = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuffix = string.Empty;
		private string _streetApt = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _county = string.Empty;
		private string _homeCountry = string.Empty;
		private string _sSN = string.Empty;
		private string _sex = string.Empty;
		private string _race = string.Empty;
		private string _ethnicity = string.Empty;
		private string _dOB = string.Empty;
		private string _driverLicenseState = string.Empty;
		private string _driverLicenseNum = string.Empty;
		private string _primaryMethodOfPayment = string.Empty;
		private string _certificateMedicalNecessityYN = string.Empty;
		private string _occupationalIndustry = string.Empty;
		private string _occupation = string.Empty;
		private string _employerName = string.Empty;
		private string _employerJur = string.Empty;
		private string _employerSite = string.Empty;
		private string _employerLocation = string.Empty;
		private string _employerStreetNum = string.Empty;
		private string _employerStreetName = string.Empty;
		private string _employerStreetSuffix = string.Empty;
		private string _employerStreetApt = string.Empty;
		private string _employerCity = string.Empty;
		private string _employerState = string.Empty;
		private string _employerZip = string.Empty;
		private string _medicalHistoryObtainedFrom = string.Empty;
		private string _practitionerFirst = string.Empty;
		private string _practitionerMiddle = string.Empty;
		private string _practitionerLast = string.Empty;
		private string _emergencyFormYN = string.Empty;
		private string _relativeFirst = string.Empty;
		private string _relativeMiddle = string.Empty;
		private string _relativeLast = string.Empty;
		private string _relativeNameSuffix = string.Empty;
		private string _relativePhone = string.Empty;
		private string _relativeJur = string.Empty;
		private string _relativeCity = string.Empty;
		private string _relativeState = string.Empty;
		private string _relativeZip = string.Empty;
		private string _relativeSite = string.Empty;
		private string _relativeLocation = string.Empty;
		private string _relativeStreetNum = string.Empty;
		private string _relativeStreetName = string.Empty;
		private string _relativeStreetSuffix = string.Empty;
		private string _relativeStreetApt = string.Empty;
		private string _relativeRelationship = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _deceasedYN = string.Empty;
		private string _relativeStreetPreDir = string.Empty;
		private string _relativeStreetPostDir = string.Empty;
		private string _employerStreetPreDir = string.Empty;
		private string _employerStreetPostDir = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		/// <summary>
		/// filler takes the remaining 487 characters, so the padded fields always add up to the
		/// full 1290.
		/// </summary>
		private string _filler = string.Empty;
		/// <summary>
		/// Set once by Dispose(bool), so later Dispose calls find it true and change nothing.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Chooses between trimming and padding in GetAutoTrimmedField. It defaults to false, so
		/// values that fit are padded to their width unless a caller turns trimming on.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// The record being split by the tRecBuffer setter. GetField reads successive slices from
		/// it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position in _recordToSplit where GetField reads next. A value of -1 means the
		/// record is used up or a slice failed, and from then on every GetField call returns an
		/// empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// The record being assembled by the tRecBuffer getter. This field and the two split fields
		/// are scratch state on the instance, reset at the start of each get or set, so two
		/// overlapping tRecBuffer calls on one instance would overwrite each other's progress.
		/// </summary>
		private string _recordToBuild;

		#endregion  Private Fields


		#region Public Properties

		/// <summary>
		/// If True, leading and trailing spaces are automatically removed when assigning a value to a field.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}

			set
			{
				// The flag is stored first because the self-assignment below builds the record and
				// parses it back through every setter, and those setters read _autoTrimFields.
				// Example: after trimming is turned on, a city stored as 'DALLAS' plus 19 spaces
				// comes back as 'DALLAS'; turning trimming off pads it back to 25.
				_autoTrimFields = value;

				//  ----  This is to update the value of all the fields in this dataset Type   ----
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Returns the number of fields in this dataset Type.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// The (expected) fixed length of this record.  Useful when comparing the record length of 
		/// a varying length record to the fixed.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				// This is also the minimum length that the tRecBuffer getter passes to GetRecord.
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Gets and Sets the value of the entire record.  This value is a concatenation of all of the fields.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recBuf = string.Empty;

				// Reset the builder so that a previous get does not leave characters in front of
				// this record.
				PrepAddToRecord();

				// Field number order is record order. The start positions in tFieldStartPosition
				// hold only because fields are appended in this sequence, and no start value is
				// read here.
				for (short fldNum = 0; fldNum <= tFieldCount - 1; fldNum++)
				{
					if (tFieldName(fldNum) != "VarPortion")
					{
						// Each field is padded to its table width here, so AddToRecord is called
						// with -1 and appends the text unchanged. Example: state 'TX' stays 'TX'
						// (width 2), while a trimmed firstName 'ANN' gains 11 spaces to fill 14.
						AddToRecord(tGetFieldValue(fldNum).PadRight(tFieldLength(fldNum)), -1);
					}
					else if (tFieldName(fldNum) == "VarPortion")
					{
						// A field named VarPortion would be appended at its own length with no
						// padding, so the record could grow past the fixed widths.
						AddToRecord(tGetFieldValue(fldNum), -1);
					}
				}
				// The fixed length is passed as the minimum: a shorter built text is padded to
				// 1290 and a longer one is returned whole. Setters never store more than a field's
				// width and PadRight fills the rest, so the result is normally exactly 1290.
				return GetRecord(tFixedRecLen);
			}

			set
			{
				// Point the cursor at position 1 of the new record before slicing. Without this,
				// slicing would continue from wherever a previous set stopped.
				PrepGetField(value);
				// Fields are read in number order, and each takes the next tFieldLength
				// characters. Example: for a 1290-character record, PatientNum gets characters 1
				// to 20, AgencyCode 21 to 30, caseDate 31 to 38, and filler the last 487.
				// Characters beyond 1290 are never assigned.
				for (short fldNum = 0; fldNum <= tFieldCount - 1; fldNum++)
				{
					if (tFieldName(fldNum) != "VarPortion")
					{
						// The slice still goes through the property setter. With trimming on, its
						// spaces are removed; with trimming off, it is already full width and
						// stays as it is. If the record is too short for a field, GetField returns
						// an empty string for that field and every later one, and each is stored
						// as empty or as all spaces.
						tSetFieldValue(fldNum, GetField(tFieldLength(fldNum)));
					}
					else if (tFieldName(fldNum) == "VarPortion")
					{
						// A VarPortion field would take everything from the cursor to the end of
						// the record and end the parse.
						tSetFieldValue(fldNum, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PatientNum
		{
			get
			{
				return _patientNum;
			}

			set
			{
				// A value longer than the width is cut to its first 20 characters and stored
				// without trimming, even when AutoTrimFields is true. Only a value that already
				// fits goes through GetAutoTrimmedField. A null value throws
				// NullReferenceException at this Length check.
				if (value.Length > 20)
				{
					_patientNum = value.Substring(0, 20);
				}
				else
				{
					// Example: with trimming off, '12345' becomes '12345' followed by 15 spaces;
					// with trimming on, ' 12345 ' becomes '12345'.
					_patientNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string AgencyCode
		{
			get
			{
				return _agencyCode;
			}

			set
			{
				// Width 10 matches tFieldLength(1). This field's slice starts at position 20, just
				// after the 20-character PatientNum.
				if (value.Length > 10)
				{
					_agencyCode = value.Substring(0, 10);
				}
				else
				{
					_agencyCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string caseDate
		{
			get
			{
				return _caseDate;
			}

			set
			{
				// Width 8. A 10-character input is cut to its first 8 characters; the extra
				// characters are dropped, not rejected.
				if (value.Length > 8)
				{
					_caseDate = value.Substring(0, 8);
				}
				else
				{
					_caseDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PcrNum
		{
			get
			{
				return _pcrNum;
			}

			set
			{
				if (value.Length > 20)
				{
					_pcrNum = value.Substring(0, 20);
				}
				else
				{
					_pcrNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string firstName
		{
			get
			{
				return _firstName;
			}

			set
			{
				// Example with trimming on: '  ABCDEFGHIJKLMNOPQR' is 20 characters, more than 14,
				// so it is cut to '  ABCDEFGHIJKL'. The two leading spaces remain because the
				// cutting branch skips trimming.
				if (value.Length > 14)
				{
					_firstName = value.Substring(0, 14);
				}
				else
				{
					_firstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string middleName
		{
			get
			{
				return _middleName;
			}

			set
			{
				if (value.Length > 14)
				{
					_middleName = value.Substring(0, 14);
				}
				else
				{
					_middleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string lastName
		{
			get
			{
				return _lastName;
			}

			set
			{
				// Width 20, covering record positions 86 to 105. Cutting happens before trimming
				// is considered, so a 21-character value that ends in a space keeps exactly its
				// first 20 characters.
				if (value.Length > 20)
				{
					_lastName = value.Substring(0, 20);
				}
				else
				{
					_lastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string nameQual
		{
			get
			{
				return _nameQual;
			}

			set
			{
				// Width 4. With trimming off, an empty string becomes four spaces, so a cleared
				// field still fills its slot.
				if (value.Length > 4)
				{
					_nameQual = value.Substring(0, 4);
				}
				else
				{
					_nameQual = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string jur
		{
			get
			{
				return _jur;
			}

			set
			{
				// Width 3, starting at position 110. With trimming off, a value of exactly three
				// characters passes through unchanged, because PadRight(3) adds nothing to it.
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string site
		{
			get
			{
				return _site;
			}

			set
			{
				if (value.Length > 10)
				{
					_site = value.Substring(0, 10);
				}
				else
				{
					_site = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string location
		{
			get
			{
				return _location;
			}

			set
			{
				// Width 45, the widest slot apart from filler, shared with employerLocation and
				// RelativeLocation.
				if (value.Length > 45)
				{
					_location = value.Substring(0, 45);
				}
				else
				{
					_location = GetAutoTrimmedField(value, 45);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string streetNum
		{
			get
			{
				return _streetNum;
			}

			set
			{
				// Width 6 at position 168, right after the 45-character location (123 + 45). A
				// 7-character input loses its last character.
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string streetName
		{
			get
			{
				return _streetName;
			}

			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string streetSuffix
		{
			get
			{
				return _streetSuffix;
			}

			set
			{
				if (value.Length > 4)
				{
					_streetSuffix = value.Substring(0, 4);
				}
				else
				{
					_streetSuffix = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string streetApt
		{
			get
			{
				return _streetApt;
			}

			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0, 5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string city
		{
			get
			{
				return _city;
			}

			set
			{
				// Width 25 at position 208. With trimming off, an 8-character city is stored with
				// 17 trailing spaces, and tGetFieldValue returns it that way.
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string state
		{
			get
			{
				return _state;
			}

			set
			{
				// Width 2. Example: 'Texas' is cut to 'Te', and 'TX ' is cut to 'TX' by the length
				// branch. With trimming off, 'T' becomes 'T '.
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string zip
		{
			get
			{
				return _zip;
			}

			set
			{
				// Width 10 at position 235. A 9-character value becomes 10 characters with
				// trimming off and stays 9 with trimming on; either way it fills 10 in the record.
				if (value.Length > 10)
				{
					_zip = value.Substring(0, 10);
				}
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string county
		{
			get
			{
				return _county;
			}

			set
			{
				if (value.Length > 3)
				{
					_county = value.Substring(0, 3);
				}
				else
				{
					_county = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string homeCountry
		{
			get
			{
				return _homeCountry;
			}

			set
			{
				if (value.Length > 2)
				{
					_homeCountry = value.Substring(0, 2);
				}
				else
				{
					_homeCountry = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string SSN
		{
			get
			{
				return _sSN;
			}

			set
			{
				// Width 9 at position 250. Nothing removes characters other than by cutting, so an
				// 11-character value simply loses its last two.
				if (value.Length > 9)
				{
					_sSN = value.Substring(0, 9);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 9);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string sex
		{
			get
			{
				return _sex;
			}

			set
			{
				if (value.Length > 5)
				{
					_sex = value.Substring(0, 5);
				}
				else
				{
					_sex = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string race
		{
			get
			{
				return _race;
			}

			set
			{
				if (value.Length > 5)
				{
					_race = value.Substring(0, 5);
				}
				else
				{
					_race = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string ethnicity
		{
			get
			{
				return _ethnicity;
			}

			set
			{
				if (value.Length > 5)
				{
					_ethnicity = value.Substring(0, 5);
				}
				else
				{
					_ethnicity = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string DOB
		{
			get
			{
				return _dOB;
			}

			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string driverLicenseState
		{
			get
			{
				return _driverLicenseState;
			}

			set
			{
				if (value.Length > 2)
				{
					_driverLicenseState = value.Substring(0, 2);
				}
				else
				{
					_driverLicenseState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string driverLicenseNum
		{
			get
			{
				return _driverLicenseNum;
			}

			set
			{
				// Width 30 at position 284. The next field, PrimaryMethodOfPayment, starts at 314
				// = 284 + 30.
				if (value.Length > 30)
				{
					_driverLicenseNum = value.Substring(0, 30);
				}
				else
				{
					_driverLicenseNum = GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PrimaryMethodOfPayment
		{
			get
			{
				return _primaryMethodOfPayment;
			}

			set
			{
				if (value.Length > 5)
				{
					_primaryMethodOfPayment = value.Substring(0, 5);
				}
				else
				{
					_primaryMethodOfPayment = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string CertificateMedicalNecessityYN
		{
			get
			{
				return _certificateMedicalNecessityYN;
			}

			set
			{
				// Width 1: a longer input keeps only its first character, so 'Yes' is stored as
				// 'Y' and 'No' as 'N'. Nothing checks which character it is.
				if (value.Length > 1)
				{
					_certificateMedicalNecessityYN = value.Substring(0, 1);
				}
				else
				{
					_certificateMedicalNecessityYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string occupationalIndustry
		{
			get
			{
				return _occupationalIndustry;
			}

			set
			{
				if (value.Length > 5)
				{
					_occupationalIndustry = value.Substring(0, 5);
				}
				else
				{
					_occupationalIndustry = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string occupation
		{
			get
			{
				return _occupation;
			}

			set
			{
				if (value.Length > 5)
				{
					_occupation = value.Substring(0, 5);
				}
				else
				{
					_occupation = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerName
		{
			get
			{
				return _employerName;
			}

			set
			{
				// Width 30 at position 330. The employer address fields that follow use the same
				// widths as the patient address: 3, 10, 45, 6, 25, 4, 5, 25, 2 and 10.
				if (value.Length > 30)
				{
					_employerName = value.Substring(0, 30);
				}
				else
				{
					_employerName = GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerJur
		{
			get
			{
				return _employerJur;
			}

			set
			{
				if (value.Length > 3)
				{
					_employerJur = value.Substring(0, 3);
				}
				else
				{
					_employerJur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerSite
		{
			get
			{
				return _employerSite;
			}

			set
			{
				if (value.Length > 10)
				{
					_employerSite = value.Substring(0, 10);
				}
				else
				{
					_employerSite = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerLocation
		{
			get
			{
				return _employerLocation;
			}

			set
			{
				if (value.Length > 45)
				{
					_employerLocation = value.Substring(0, 45);
				}
				else
				{
					_employerLocation = GetAutoTrimmedField(value, 45);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetNum
		{
			get
			{
				return _employerStreetNum;
			}

			set
			{
				if (value.Length > 6)
				{
					_employerStreetNum = value.Substring(0, 6);
				}
				else
				{
					_employerStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetName
		{
			get
			{
				return _employerStreetName;
			}

			set
			{
				if (value.Length > 25)
				{
					_employerStreetName = value.Substring(0, 25);
				}
				else
				{
					_employerStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetSuffix
		{
			get
			{
				return _employerStreetSuffix;
			}

			set
			{
				if (value.Length > 4)
				{
					_employerStreetSuffix = value.Substring(0, 4);
				}
				else
				{
					_employerStreetSuffix = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetApt
		{
			get
			{
				return _employerStreetApt;
			}

			set
			{
				if (value.Length > 5)
				{
					_employerStreetApt = value.Substring(0, 5);
				}
				else
				{
					_employerStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerCity
		{
			get
			{
				return _employerCity;
			}

			set
			{
				if (value.Length > 25)
				{
					_employerCity = value.Substring(0, 25);
				}
				else
				{
					_employerCity = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerState
		{
			get
			{
				return _employerState;
			}

			set
			{
				if (value.Length > 2)
				{
					_employerState = value.Substring(0, 2);
				}
				else
				{
					_employerState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerZip
		{
			get
			{
				return _employerZip;
			}

			set
			{
				if (value.Length > 10)
				{
					_employerZip = value.Substring(0, 10);
				}
				else
				{
					_employerZip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string MedicalHistoryObtainedFrom
		{
			get
			{
				return _medicalHistoryObtainedFrom;
			}

			set
			{
				if (value.Length > 5)
				{
					_medicalHistoryObtainedFrom = value.Substring(0, 5);
				}
				else
				{
					_medicalHistoryObtainedFrom = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PractitionerFirst
		{
			get
			{
				return _practitionerFirst;
			}

			set
			{
				if (value.Length > 14)
				{
					_practitionerFirst = value.Substring(0, 14);
				}
				else
				{
					_practitionerFirst = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PractitionerMiddle
		{
			get
			{
				return _practitionerMiddle;
			}

			set
			{
				if (value.Length > 14)
				{
					_practitionerMiddle = value.Substring(0, 14);
				}
				else
				{
					_practitionerMiddle = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string PractitionerLast
		{
			get
			{
				return _practitionerLast;
			}

			set
			{
				// Width 20 at position 528. The three practitioner name parts use the same 14, 14
				// and 20 widths as the patient name.
				if (value.Length > 20)
				{
					_practitionerLast = value.Substring(0, 20);
				}
				else
				{
					_practitionerLast = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string EmergencyFormYN
		{
			get
			{
				return _emergencyFormYN;
			}

			set
			{
				if (value.Length > 1)
				{
					_emergencyFormYN = value.Substring(0, 1);
				}
				else
				{
					_emergencyFormYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeFirst
		{
			get
			{
				return _relativeFirst;
			}

			set
			{
				if (value.Length > 14)
				{
					_relativeFirst = value.Substring(0, 14);
				}
				else
				{
					_relativeFirst = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeMiddle
		{
			get
			{
				return _relativeMiddle;
			}

			set
			{
				if (value.Length > 14)
				{
					_relativeMiddle = value.Substring(0, 14);
				}
				else
				{
					_relativeMiddle = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeLast
		{
			get
			{
				return _relativeLast;
			}

			set
			{
				if (value.Length > 20)
				{
					_relativeLast = value.Substring(0, 20);
				}
				else
				{
					_relativeLast = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeNameSuffix
		{
			get
			{
				return _relativeNameSuffix;
			}

			set
			{
				if (value.Length > 3)
				{
					_relativeNameSuffix = value.Substring(0, 3);
				}
				else
				{
					_relativeNameSuffix = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativePhone
		{
			get
			{
				return _relativePhone;
			}

			set
			{
				// Width 12 at position 600. A 14-character value loses its last two characters.
				if (value.Length > 12)
				{
					_relativePhone = value.Substring(0, 12);
				}
				else
				{
					_relativePhone = GetAutoTrimmedField(value, 12);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeJur
		{
			get
			{
				return _relativeJur;
			}

			set
			{
				if (value.Length > 3)
				{
					_relativeJur = value.Substring(0, 3);
				}
				else
				{
					_relativeJur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeCity
		{
			get
			{
				return _relativeCity;
			}

			set
			{
				if (value.Length > 25)
				{
					_relativeCity = value.Substring(0, 25);
				}
				else
				{
					_relativeCity = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeState
		{
			get
			{
				return _relativeState;
			}

			set
			{
				if (value.Length > 2)
				{
					_relativeState = value.Substring(0, 2);
				}
				else
				{
					_relativeState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeZip
		{
			get
			{
				return _relativeZip;
			}

			set
			{
				if (value.Length > 10)
				{
					_relativeZip = value.Substring(0, 10);
				}
				else
				{
					_relativeZip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeSite
		{
			get
			{
				return _relativeSite;
			}

			set
			{
				if (value.Length > 10)
				{
					_relativeSite = value.Substring(0, 10);
				}
				else
				{
					_relativeSite = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeLocation
		{
			get
			{
				return _relativeLocation;
			}

			set
			{
				if (value.Length > 45)
				{
					_relativeLocation = value.Substring(0, 45);
				}
				else
				{
					_relativeLocation = GetAutoTrimmedField(value, 45);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetNum
		{
			get
			{
				return _relativeStreetNum;
			}

			set
			{
				if (value.Length > 6)
				{
					_relativeStreetNum = value.Substring(0, 6);
				}
				else
				{
					_relativeStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetName
		{
			get
			{
				return _relativeStreetName;
			}

			set
			{
				if (value.Length > 25)
				{
					_relativeStreetName = value.Substring(0, 25);
				}
				else
				{
					_relativeStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetSuffix
		{
			get
			{
				return _relativeStreetSuffix;
			}

			set
			{
				if (value.Length > 4)
				{
					_relativeStreetSuffix = value.Substring(0, 4);
				}
				else
				{
					_relativeStreetSuffix = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetApt
		{
			get
			{
				return _relativeStreetApt;
			}

			set
			{
				if (value.Length > 5)
				{
					_relativeStreetApt = value.Substring(0, 5);
				}
				else
				{
					_relativeStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeRelationship
		{
			get
			{
				return _relativeRelationship;
			}

			set
			{
				// Width 5 at position 747, the same width used for sex, race, ethnicity and
				// occupation.
				if (value.Length > 5)
				{
					_relativeRelationship = value.Substring(0, 5);
				}
				else
				{
					_relativeRelationship = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}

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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}

			set
			{
				// Width 4. A 5-character input keeps its first 4 characters; with trimming off, a
				// 3-character input gets one trailing space.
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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}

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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string modifiedDate
		{
			get
			{
				return _modifiedDate;
			}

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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string modifiedTime
		{
			get
			{
				return _modifiedTime;
			}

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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string modifiedID
		{
			get
			{
				return _modifiedID;
			}

			set
			{
				// Width 7 at position 783, the same as CreatedID, so both ID fields are cut at the
				// same point.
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
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string DeceasedYN
		{
			get
			{
				return _deceasedYN;
			}

			set
			{
				// Width 1, field 69 at position 790, between modifiedID (783 to 789) and
				// RelativeStreetPreDir (791).
				if (value.Length > 1)
				{
					_deceasedYN = value.Substring(0, 1);
				}
				else
				{
					_deceasedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetPreDir
		{
			get
			{
				return _relativeStreetPreDir;
			}

			set
			{
				// Width 2 at position 791. The six direction fields take positions 791 to 802 in
				// pairs.
				if (value.Length > 2)
				{
					_relativeStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_relativeStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string RelativeStreetPostDir
		{
			get
			{
				return _relativeStreetPostDir;
			}

			set
			{
				if (value.Length > 2)
				{
					_relativeStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_relativeStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetPreDir
		{
			get
			{
				return _employerStreetPreDir;
			}

			set
			{
				if (value.Length > 2)
				{
					_employerStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_employerStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string employerStreetPostDir
		{
			get
			{
				return _employerStreetPostDir;
			}

			set
			{
				if (value.Length > 2)
				{
					_employerStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_employerStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string StreetPreDir
		{
			get
			{
				return _streetPreDir;
			}

			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string StreetPostDir
		{
			get
			{
				return _streetPostDir;
			}

			set
			{
				// Width 2 at position 801, the last field before filler. The patient direction
				// fields sit near the end of the record (799 and 801), not next to streetName at
				// 174.
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Patient - Patient Info
		/// Maximum Record Length:  1290
		/// </summary>
		public string filler
		{
			get
			{
				return _filler;
			}

			set
			{
				// Width 487, the tail of the record from position 803 to 1289. The parse reads
				// exactly 487 characters here, so any longer input is not carried into this field.
				if (value.Length > 487)
				{
					_filler = value.Substring(0, 487);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 487);
				}
			}
		}

		#endregion  Public Properties

		/// <summary>
		/// Constructor
		/// </summary>
		public Patient()
		{
		}

		#region IDispose Implementation

		/// <summary>
		/// IDispose Pattern
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) only records that disposal happened. The fields hold only strings,
			// numbers and flags, and nothing checks _disposed, so the record data can still be
			// read afterwards.
			Dispose(true);
			// Tells the runtime it need not run a finalizer for this instance.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// A repeated call finds the flag already set and does nothing. The disposing argument
			// is not used.
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		#endregion  IDispose Implementation

		#region Get Dataset Definition Methods

		/// <summary>
		/// Determines the name of the field for a given field number.
		/// </summary>
		/// <param name="fieldNumber">Field number of the field whose name you want to know.</param>
		/// <returns>String containing the name of the field.  If  no field name is found  an empty string is returned.  </returns>
		public string tFieldName(short fieldNumber)
		{
			// Maps a field number to the same spelling as its property, including the mixed
			// casing, so tFieldByName(tFieldName(n)) returns n for 0 to 76. Numbers outside that
			// range, including negative ones, fall to the default.
			switch (fieldNumber)
			{
				case 0:
				return "PatientNum";

				case 1:
				return "AgencyCode";

				case 2:
				return "caseDate";

				case 3:
				return "PcrNum";

				case 4:
				return "firstName";

				case 5:
				return "middleName";

				case 6:
				return "lastName";

				case 7:
				return "nameQual";

				case 8:
				return "jur";

				case 9:
				return "site";

				case 10:
				return "location";

				case 11:
				return "streetNum";

				case 12:
				return "streetName";

				case 13:
				return "streetSuffix";

				case 14:
				return "streetApt";

				case 15:
				return "city";

				case 16:
				return "state";

				case 17:
				return "zip";

				case 18:
				return "county";

				case 19:
				return "homeCountry";

				case 20:
				return "SSN";

				case 21:
				return "sex";

				case 22:
				return "race";

				case 23:
				return "ethnicity";

				case 24:
				return "DOB";

				case 25:
				return "driverLicenseState";

				case 26:
				return "driverLicenseNum";

				case 27:
				return "PrimaryMethodOfPayment";

				case 28:
				return "CertificateMedicalNecessityYN";

				case 29:
				return "occupationalIndustry";

				case 30:
				return "occupation";

				case 31:
				return "employerName";

				case 32:
				return "employerJur";

				case 33:
				return "employerSite";

				case 34:
				return "employerLocation";

				case 35:
				return "employerStreetNum";

				case 36:
				return "employerStreetName";

				case 37:
				return "employerStreetSuffix";

				case 38:
				return "employerStreetApt";

				case 39:
				return "employerCity";

				case 40:
				return "employerState";

				case 41:
				return "employerZip";

				case 42:
				return "MedicalHistoryObtainedFrom";

				case 43:
				return "PractitionerFirst";

				case 44:
				return "PractitionerMiddle";

				case 45:
				return "PractitionerLast";

				case 46:
				return "EmergencyFormYN";

				case 47:
				return "RelativeFirst";

				case 48:
				return "RelativeMiddle";

				case 49:
				return "RelativeLast";

				case 50:
				return "RelativeNameSuffix";

				case 51:
				return "RelativePhone";

				case 52:
				return "RelativeJur";

				case 53:
				return "RelativeCity";

				case 54:
				return "RelativeState";

				case 55:
				return "RelativeZip";

				case 56:
				return "RelativeSite";

				case 57:
				return "RelativeLocation";

				case 58:
				return "RelativeStreetNum";

				case 59:
				return "RelativeStreetName";

				case 60:
				return "RelativeStreetSuffix";

				case 61:
				return "RelativeStreetApt";

				case 62:
				return "RelativeRelationship";

				case 63:
				return "CreatedDate";

				case 64:
				return "CreatedTime";

				case 65:
				return "CreatedID";

				case 66:
				return "modifiedDate";

				case 67:
				return "modifiedTime";

				case 68:
				return "modifiedID";

				case 69:
				return "DeceasedYN";

				case 70:
				return "RelativeStreetPreDir";

				case 71:
				return "RelativeStreetPostDir";

				case 72:
				return "employerStreetPreDir";

				case 73:
				return "employerStreetPostDir";

				case 74:
				return "StreetPreDir";

				case 75:
				return "StreetPostDir";

				case 76:
				return "filler";

				default:
				// An empty name signals an unknown number. The tRecBuffer loops stop at
				// tFieldCount - 1 and so never reach this case.
				return string.Empty;
			}
		}

		/// <summary>
		/// Determines the field number for a given field name.
		/// </summary>
		/// <param name="fieldName">Field name of the field whose number you want to know.</param>
		/// <returns>Field number of the requested field.  A –1 is returned if no field is found with that name.</returns>
		public short tFieldByName(string fieldName)
		{
			// The switch compares strings exactly, so case matters: 'PatientNum' returns 0, while
			// 'patientnum' or 'PATIENTNUM' returns -1.
			switch (fieldName)
			{
				case "PatientNum":
				return 0;

				case "AgencyCode":
				return 1;

				case "caseDate":
				return 2;

				case "PcrNum":
				return 3;

				case "firstName":
				return 4;

				case "middleName":
				return 5;

				case "lastName":
				return 6;

				case "nameQual":
				return 7;

				case "jur":
				return 8;

				case "site":
				return 9;

				case "location":
				return 10;

				case "streetNum":
				return 11;

				case "streetName":
				return 12;

				case "streetSuffix":
				return 13;

				case "streetApt":
				return 14;

				case "city":
				return 15;

				case "state":
				return 16;

				case "zip":
				return 17;

				case "county":
				return 18;

				case "homeCountry":
				return 19;

				case "SSN":
				return 20;

				case "sex":
				return 21;

				case "race":
				return 22;

				case "ethnicity":
				return 23;

				case "DOB":
				return 24;

				case "driverLicenseState":
				return 25;

				case "driverLicenseNum":
				return 26;

				case "PrimaryMethodOfPayment":
				return 27;

				case "CertificateMedicalNecessityYN":
				return 28;

				case "occupationalIndustry":
				return 29;

				case "occupation":
				return 30;

				case "employerName":
				return 31;

				case "employerJur":
				return 32;

				case "employerSite":
				return 33;

				case "employerLocation":
				return 34;

				case "employerStreetNum":
				return 35;

				case "employerStreetName":
				return 36;

				case "employerStreetSuffix":
				return 37;

				case "employerStreetApt":
				return 38;

				case "employerCity":
				return 39;

				case "employerState":
				return 40;

				case "employerZip":
				return 41;

				case "MedicalHistoryObtainedFrom":
				return 42;

				case "PractitionerFirst":
				return 43;

				case "PractitionerMiddle":
				return 44;

				case "PractitionerLast":
				return 45;

				case "EmergencyFormYN":
				return 46;

				case "RelativeFirst":
				return 47;

				case "RelativeMiddle":
				return 48;

				case "RelativeLast":
				return 49;

				case "RelativeNameSuffix":
				return 50;

				case "RelativePhone":
				return 51;

				case "RelativeJur":
				return 52;

				case "RelativeCity":
				return 53;

				case "RelativeState":
				return 54;

				case "RelativeZip":
				return 55;

				case "RelativeSite":
				return 56;

				case "RelativeLocation":
				return 57;

				case "RelativeStreetNum":
				return 58;

				case "RelativeStreetName":
				return 59;

				case "RelativeStreetSuffix":
				return 60;

				case "RelativeStreetApt":
				return 61;

				case "RelativeRelationship":
				return 62;

				case "CreatedDate":
				return 63;

				case "CreatedTime":
				return 64;

				case "CreatedID":
				return 65;

				case "modifiedDate":
				return 66;

				case "modifiedTime":
				return 67;

				case "modifiedID":
				return 68;

				case "DeceasedYN":
				return 69;

				case "RelativeStreetPreDir":
				return 70;

				case "RelativeStreetPostDir":
				return 71;

				case "employerStreetPreDir":
				return 72;

				case "employerStreetPostDir":
				return 73;

				case "StreetPreDir":
				return 74;

				case "StreetPostDir":
				return 75;

				case "filler":
				return 76;

				default:
				// -1 signals that no field has this name. Passing it on to tGetFieldValue gives an
				// empty string, and passing it to tSetFieldValue changes nothing.
				return ( - 1);
			}
		}

		/// <summary>
		/// Determines the starting position of a given field position within a Patient Record.
		/// </summary>
		/// <param name="fieldNumber">Field number of the field whose starting position is requested.</param>
		/// <returns>Starting position of the field within the record.  ( 0 based.)   Returns 0  if no field matches the field number requested. </returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous width. Example: AgencyCode starts
			// at 20 = 0 + 20, caseDate at 30 = 20 + 10, and filler at 803 = 801 + 2. The
			// tRecBuffer get and set rely on widths and order rather than these values, so any
			// width change must be copied here by hand.
			switch (fieldNumber)
			{
				case 0:
				return 0;

				case 1:
				return 20;

				case 2:
				return 30;

				case 3:
				return 38;

				case 4:
				return 58;

				case 5:
				return 72;

				case 6:
				return 86;

				case 7:
				return 106;

				case 8:
				return 110;

				case 9:
				return 113;

				case 10:
				return 123;

				case 11:
				return 168;

				case 12:
				return 174;

				case 13:
				return 199;

				case 14:
				return 203;

				case 15:
				return 208;

				case 16:
				return 233;

				case 17:
				return 235;

				case 18:
				return 245;

				case 19:
				return 248;

				case 20:
				return 250;

				case 21:
				return 259;

				case 22:
				return 264;

				case 23:
				return 269;

				case 24:
				return 274;

				case 25:
				return 282;

				case 26:
				return 284;

				case 27:
				return 314;

				case 28:
				return 319;

				case 29:
				return 320;

				case 30:
				return 325;

				case 31:
				return 330;

				case 32:
				return 360;

				case 33:
				return 363;

				case 34:
				return 373;

				case 35:
				return 418;

				case 36:
				return 424;

				case 37:
				return 449;

				case 38:
				return 453;

				case 39:
				return 458;

				case 40:
				return 483;

				case 41:
				return 485;

				case 42:
				return 495;

				case 43:
				return 500;

				case 44:
				return 514;

				// 528 = 514 + 14, the start of PractitionerMiddle plus its width.
				case 45:
				return 528;

				case 46:
				return 548;

				case 47:
				return 549;

				case 48:
				return 563;

				case 49:
				return 577;

				case 50:
				return 597;

				case 51:
				return 600;

				case 52:
				return 612;

				case 53:
				return 615;

				case 54:
				return 640;

				case 55:
				return 642;

				case 56:
				return 652;

				case 57:
				return 662;

				case 58:
				return 707;

				case 59:
				return 713;

				case 60:
				return 738;

				case 61:
				return 742;

				case 62:
				return 747;

				case 63:
				return 752;

				case 64:
				return 760;

				case 65:
				return 764;

				case 66:
				return 771;

				case 67:
				return 779;

				case 68:
				return 783;

				case 69:
				return 790;

				case 70:
				return 791;

				case 71:
				return 793;

				case 72:
				return 795;

				case 73:
				return 797;

				case 74:
				return 799;

				case 75:
				return 801;

				case 76:
				return 803;

				default:
				// An unknown number returns 0, the same value as field 0, so this result alone
				// cannot tell an invalid number from PatientNum.
				return 0;
			}
		}

		/// <summary>
		/// Determines the field length for a given field position within a Patient Record.
		/// </summary>
		/// <param name="fieldNumber">Field number of the field whose length is requested.</param>
		/// <returns>Field length or -1 if the field is of a varying length.  Returns 0 if no field matches the requested field number. </returns>
		public short tFieldLength(short fieldNumber)
		{
			// The widths add up to 1290. They serve as the pad width in the tRecBuffer getter and
			// the slice length in GetField, so they define the layout, and each must match the cap
			// in its property setter.
			switch (fieldNumber)
			{
				case 0:
				return 20;

				case 1:
				return 10;

				case 2:
				return 8;

				case 3:
				return 20;

				case 4:
				return 14;

				case 5:
				return 14;

				case 6:
				return 20;

				case 7:
				return 4;

				case 8:
				return 3;

				case 9:
				return 10;

				case 10:
				return 45;

				case 11:
				return 6;

				case 12:
				return 25;

				case 13:
				return 4;

				case 14:
				return 5;

				case 15:
				return 25;

				case 16:
				return 2;

				case 17:
				return 10;

				case 18:
				return 3;

				case 19:
				return 2;

				case 20:
				return 9;

				case 21:
				return 5;

				case 22:
				return 5;

				case 23:
				return 5;

				case 24:
				return 8;

				case 25:
				return 2;

				case 26:
				return 30;

				case 27:
				return 5;

				case 28:
				return 1;

				case 29:
				return 5;

				case 30:
				return 5;

				case 31:
				return 30;

				case 32:
				return 3;

				case 33:
				return 10;

				case 34:
				return 45;

				case 35:
				return 6;

				case 36:
				return 25;

				case 37:
				return 4;

				case 38:
				return 5;

				case 39:
				return 25;

				case 40:
				return 2;

				case 41:
				return 10;

				case 42:
				return 5;

				case 43:
				return 14;

				case 44:
				return 14;

				case 45:
				return 20;

				case 46:
				return 1;

				case 47:
				return 14;

				case 48:
				return 14;

				case 49:
				return 20;

				case 50:
				return 3;

				case 51:
				return 12;

				case 52:
				return 3;

				case 53:
				return 25;

				case 54:
				return 2;

				case 55:
				return 10;

				case 56:
				return 10;

				case 57:
				return 45;

				case 58:
				return 6;

				case 59:
				return 25;

				case 60:
				return 4;

				case 61:
				return 5;

				case 62:
				return 5;

				case 63:
				return 8;

				case 64:
				return 4;

				case 65:
				return 7;

				case 66:
				return 8;

				case 67:
				return 4;

				case 68:
				return 7;

				case 69:
				return 1;

				case 70:
				return 2;

				case 71:
				return 2;

				case 72:
				return 2;

				case 73:
				return 2;

				case 74:
				return 2;

				case 75:
				return 2;

				case 76:
				// filler's 487 brings the running total to 1290.
				return 487;

				default:
				// 0 for an unknown field. In the getter, PadRight(0) leaves a value unchanged; in
				// GetField, a width of 0 takes the whole rest of the record.
				return 0;
			}
		}

		#endregion  Get Dataset Definition Methods

		#region Get/Set Field Values

		/// <summary>
		/// Used to get the value of a field in this dataset Type.
		/// </summary>
		/// <param name="fieldNumber">Field number of the field whose value you want to know.</param>
		/// <returns>String representation of the value of the field or an empty string if no match is found.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Reads through the public properties, so the result is what the setter stored: padded
			// to width if trimming was off when the value was assigned, trimmed if it was on.
			switch (fieldNumber)
			{
				case 0:
				return PatientNum;

				case 1:
				return AgencyCode;

				case 2:
				return caseDate;

				case 3:
				return PcrNum;

				case 4:
				return firstName;

				case 5:
				return middleName;

				case 6:
				return lastName;

				case 7:
				return nameQual;

				case 8:
				return jur;

				case 9:
				return site;

				case 10:
				return location;

				case 11:
				return streetNum;

				case 12:
				return streetName;

				case 13:
				return streetSuffix;

				case 14:
				return streetApt;

				case 15:
				return city;

				case 16:
				return state;

				case 17:
				return zip;

				case 18:
				return county;

				case 19:
				return homeCountry;

				case 20:
				return SSN;

				case 21:
				return sex;

				case 22:
				return race;

				case 23:
				return ethnicity;

				case 24:
				return DOB;

				case 25:
				return driverLicenseState;

				case 26:
				return driverLicenseNum;

				case 27:
				return PrimaryMethodOfPayment;

				case 28:
				return CertificateMedicalNecessityYN;

				case 29:
				return occupationalIndustry;

				case 30:
				return occupation;

				case 31:
				return employerName;

				case 32:
				return employerJur;

				case 33:
				return employerSite;

				case 34:
				return employerLocation;

				case 35:
				return employerStreetNum;

				case 36:
				return employerStreetName;

				case 37:
				return employerStreetSuffix;

				case 38:
				return employerStreetApt;

				case 39:
				return employerCity;

				case 40:
				return employerState;

				case 41:
				return employerZip;

				case 42:
				return MedicalHistoryObtainedFrom;

				case 43:
				return PractitionerFirst;

				case 44:
				return PractitionerMiddle;

				case 45:
				return PractitionerLast;

				case 46:
				return EmergencyFormYN;

				case 47:
				return RelativeFirst;

				case 48:
				return RelativeMiddle;

				case 49:
				return RelativeLast;

				case 50:
				return RelativeNameSuffix;

				case 51:
				return RelativePhone;

				case 52:
				return RelativeJur;

				case 53:
				return RelativeCity;

				case 54:
				return RelativeState;

				case 55:
				return RelativeZip;

				case 56:
				return RelativeSite;

				case 57:
				return RelativeLocation;

				case 58:
				return RelativeStreetNum;

				case 59:
				return RelativeStreetName;

				case 60:
				return RelativeStreetSuffix;

				case 61:
				return RelativeStreetApt;

				case 62:
				return RelativeRelationship;

				case 63:
				return CreatedDate;

				case 64:
				return CreatedTime;

				case 65:
				return CreatedID;

				case 66:
				return modifiedDate;

				case 67:
				return modifiedTime;

				case 68:
				return modifiedID;

				case 69:
				return DeceasedYN;

				case 70:
				return RelativeStreetPreDir;

				case 71:
				return RelativeStreetPostDir;

				case 72:
				return employerStreetPreDir;

				case 73:
				return employerStreetPostDir;

				case 74:
				return StreetPreDir;

				case 75:
				return StreetPostDir;

				case 76:
				return filler;

				default:
				// An empty string is returned for any number outside 0 to 76.
				return string.Empty;
			}
		}

		/// <summary>
		/// Used to set the value of a field in this dataset Type.
		/// </summary>
		/// <param name="fieldNumber">Field number of the field whose value you want to set.</param>
		/// <param name="fieldValue">String containing the value of the field to be set.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes through the property setters, so cutting and the trim-or-pad rule apply to
			// every value set by number, including the slices from tRecBuffer.
			switch (fieldNumber)
			{
				case 0:
				PatientNum = fieldValue;
				break;

				case 1:
				AgencyCode = fieldValue;
				break;

				case 2:
				caseDate = fieldValue;
				break;

				case 3:
				PcrNum = fieldValue;
				break;

				case 4:
				firstName = fieldValue;
				break;

				case 5:
				middleName = fieldValue;
				break;

				case 6:
				lastName = fieldValue;
				break;

				case 7:
				nameQual = fieldValue;
				break;

				case 8:
				jur = fieldValue;
				break;

				case 9:
				site = fieldValue;
				break;

				case 10:
				location = fieldValue;
				break;

				case 11:
				streetNum = fieldValue;
				break;

				case 12:
				streetName = fieldValue;
				break;

				case 13:
				streetSuffix = fieldValue;
				break;

				case 14:
				streetApt = fieldValue;
				break;

				case 15:
				city = fieldValue;
				break;

				case 16:
				state = fieldValue;
				break;

				case 17:
				zip = fieldValue;
				break;

				case 18:
				county = fieldValue;
				break;

				case 19:
				homeCountry = fieldValue;
				break;

				case 20:
				SSN = fieldValue;
				break;

				case 21:
				sex = fieldValue;
				break;

				case 22:
				race = fieldValue;
				break;

				case 23:
				ethnicity = fieldValue;
				break;

				case 24:
				DOB = fieldValue;
				break;

				case 25:
				driverLicenseState = fieldValue;
				break;

				case 26:
				driverLicenseNum = fieldValue;
				break;

				case 27:
				PrimaryMethodOfPayment = fieldValue;
				break;

				case 28:
				CertificateMedicalNecessityYN = fieldValue;
				break;

				case 29:
				occupationalIndustry = fieldValue;
				break;

				case 30:
				occupation = fieldValue;
				break;

				case 31:
				employerName = fieldValue;
				break;

				case 32:
				employerJur = fieldValue;
				break;

				case 33:
				employerSite = fieldValue;
				break;

				case 34:
				employerLocation = fieldValue;
				break;

				case 35:
				employerStreetNum = fieldValue;
				break;

				case 36:
				employerStreetName = fieldValue;
				break;

				case 37:
				employerStreetSuffix = fieldValue;
				break;

				case 38:
				employerStreetApt = fieldValue;
				break;

				case 39:
				employerCity = fieldValue;
				break;

				case 40:
				employerState = fieldValue;
				break;

				case 41:
				employerZip = fieldValue;
				break;

				case 42:
				MedicalHistoryObtainedFrom = fieldValue;
				break;

				case 43:
				PractitionerFirst = fieldValue;
				break;

				case 44:
				PractitionerMiddle = fieldValue;
				break;

				case 45:
				PractitionerLast = fieldValue;
				break;

				case 46:
				EmergencyFormYN = fieldValue;
				break;

				case 47:
				RelativeFirst = fieldValue;
				break;

				case 48:
				RelativeMiddle = fieldValue;
				break;

				case 49:
				RelativeLast = fieldValue;
				break;

				case 50:
				RelativeNameSuffix = fieldValue;
				break;

				case 51:
				RelativePhone = fieldValue;
				break;

				case 52:
				RelativeJur = fieldValue;
				break;

				case 53:
				RelativeCity = fieldValue;
				break;

				case 54:
				RelativeState = fieldValue;
				break;

				case 55:
				RelativeZip = fieldValue;
				break;

				case 56:
				RelativeSite = fieldValue;
				break;

				case 57:
				RelativeLocation = fieldValue;
				break;

				case 58:
				RelativeStreetNum = fieldValue;
				break;

				case 59:
				RelativeStreetName = fieldValue;
				break;

				case 60:
				RelativeStreetSuffix = fieldValue;
				break;

				case 61:
				RelativeStreetApt = fieldValue;
				break;

				case 62:
				RelativeRelationship = fieldValue;
				break;

				case 63:
				CreatedDate = fieldValue;
				break;

				case 64:
				CreatedTime = fieldValue;
				break;

				case 65:
				CreatedID = fieldValue;
				break;

				case 66:
				modifiedDate = fieldValue;
				break;

				case 67:
				modifiedTime = fieldValue;
				break;

				case 68:
				modifiedID = fieldValue;
				break;

				case 69:
				DeceasedYN = fieldValue;
				break;

				case 70:
				RelativeStreetPreDir = fieldValue;
				break;

				case 71:
				RelativeStreetPostDir = fieldValue;
				break;

				case 72:
				employerStreetPreDir = fieldValue;
				break;

				case 73:
				employerStreetPostDir = fieldValue;
				break;

				case 74:
				StreetPreDir = fieldValue;
				break;

				case 75:
				StreetPostDir = fieldValue;
				break;

				// The switch has no default, so a number outside 0 to 76 is ignored without any
				// error.
				case 76:
				filler = fieldValue;
				break;
			}
		}

		#endregion  Get/Set Field Values

		#region Non-test Methods

		/// <summary>
		/// Used to clear all the fields in this dataset Type.
		/// </summary>
		public void tClearRec()
		{
			// Sets each field to an empty string through its setter. With trimming off, each field
			// becomes spaces to its width; with trimming on, each is empty. In both cases the
			// record reads back as 1290 spaces. Example: zip becomes 10 spaces or ''.
			for (short fldNum = 0; fldNum <= tFieldCount - 1; fldNum++)
			{
				tSetFieldValue(fldNum, string.Empty);
			}
		}

		/// <summary>
		/// Attempt to clone the provided object's "tRecBuffer" property.
		/// </summary>
		/// <param name="sourceRecObj">A generic/tagable object.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source clears this record by assigning an empty buffer.
				if (sourceRecObj != null)
				{
					// Compares only the short type name, without namespace or assembly.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Reads the source's tRecBuffer through reflection with this type's
						// property and parses it into this instance. The values pass through this
						// instance's setters under its own AutoTrimFields, not the source's. A
						// different type that shares the name makes GetValue throw, and the catch
						// then clears this record.
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// An object of another type clears this record instead of leaving the old
						// values. The empty buffer fails on the first slice, so every field
						// receives an empty value.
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
				// Any exception during the copy leaves this record cleared.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// If AutoTrimFields is false, then the fields length is automatically expanded to fit the length of the field.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{

			// Only called for values no longer than fieldLength, so PadRight always gives exactly
			// fieldLength characters. Trim can return a shorter or empty string, which the
			// tRecBuffer getter pads back out.
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace, so '  A  ' becomes 'A'.
				return fieldValue.Trim();
			}
			else
			{
				// Example: 'A' with fieldLength 5 becomes 'A' followed by four spaces.
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Must run before the first AddToRecord of a build. Otherwise the new fields are appended
		/// after the previous record, and GetRecord returns that longer text uncut.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the piece; zero or a negative width appends it as given, which is
		/// how the tRecBuffer getter calls it after padding the value itself. Example:
		/// AddToRecord("AB", 5) appends 'AB' and three spaces.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// PadRight never shortens, so a piece longer than fieldLength is appended whole
				// and pushes every later field to the right.
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// Must run before the first GetField of a parse, because it resets the cursor to the first
		/// character.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based so that 0 and negative values can mean stop. GetField
			// subtracts 1 when it calls Substring.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string returnStr = string.Empty;

			try
			{
				// Once the cursor is -1, every call returns the empty string without reading the
				// record.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain or the
						// record is null, and the catch below turns that into an empty result.
						// Example: with the cursor at 804 and only 1000 characters, filler would
						// need characters up to 1290, so it comes back empty.
						returnStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Advance by the width. Example: after PatientNum the cursor moves from 1
						// to 21, so AgencyCode's slice starts at index 20.
						_nextStartField = (short)(_nextStartField + fieldLength);
						// A cursor past the end means the last slice used the final character, and
						// setting it to -1 makes later fields empty. Example: a record of exactly
						// 803 characters ends after StreetPostDir (cursor 804), so filler gets an
						// empty string with no exception.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}

					}
					else
					{
						// A zero or negative width takes the rest of the record and ends the
						// parse.
						returnStr = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}

				}
			}
			catch
			{
				// The partial slice is dropped: this field gets an empty string rather than the
				// characters that were there, and the remaining fields get nothing.
				_nextStartField = -1;
				return string.Empty;
			}

			return returnStr;
		}

		private string GetRecord(short smallestLength)
		{
			string returnTxt = string.Empty;
			// Only a short record is padded. A record at or beyond the minimum is returned as
			// built and is never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				// A minimum of zero or less leaves the record as built.
				if (smallestLength > 0)
				{
					// PadRight brings the text to exactly smallestLength, so the Substring removes
					// nothing. Example: a 1200-character build gains 90 trailing spaces.
					returnTxt = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnTxt = _recordToBuild;
				}

			}
			else
			{
				returnTxt = _recordToBuild;
			}

			return returnTxt;
		}

		#endregion  Non-test Methods
	}
}
