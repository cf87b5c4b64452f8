/*
 * Holds one person record as 36 string fields that together fill a fixed-width text record of 631
 * characters, and converts between the fields and that text. Each property setter first cuts a
 * value to its field's width, then either pads it with spaces to that width or trims it, depending
 * on AutoTrimFields. The index-based members map field numbers 0 to 35 to names, widths, offsets,
 * and getting or setting a value. tRecBuffer walks those indexes in order to build or split the
 * whole record. The text is joined and split by width alone, so the index order, the widths and
 * the setter limits must all agree.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public partial class CrPerson : IDisposable, IZalveroCommonObject
	{
        /// <summary>
        /// Set by the first Dispose call; later calls find it true and change nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When true, setters trim values instead of padding them to their width. It starts false,
        /// so fields are space-padded by default.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Minimum length of the text the tRecBuffer getter returns: Filler's offset 445 plus its
        /// width 186 gives 631.
        /// </summary>
        private short _fixedRecordLength = 631;
        /// <summary>
        /// Number of fields, indexes 0 to 35. tClearRec and tRecBuffer loop this many times, so it
        /// must match the cases in every index switch below.
        /// </summary>
        private int _fieldCount = 36;
		
		
		/// <summary>
		/// Each field starts as an empty string, not space-padded. It reaches its full width only
		/// after being set through its property with AutoTrimFields off, so a new instance's fields
		/// and a cleared one's can differ.
		/// </summary>
		private string _caseNum = string.Empty;
		private string _crPersonGUID = string.Empty;
		private string _personID = string.Empty;
		private string _sSN = string.Empty;
		private string _soundexKey = string.Empty;
		private string _lastName = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _nameQual = string.Empty;
		private string _dOB = string.Empty;
		private string _birthYearText = string.Empty;
		private string _birthPlaceCode = string.Empty;
		private string _birthPlaceText = string.Empty;
		private string _deceasedIndicator = string.Empty;
		private string _deathDate = string.Empty;
		private string _age = string.Empty;
		private string _sex = string.Empty;
		private string _race = string.Empty;
		private string _ethnicity = string.Empty;
		private string _residenceStatus = string.Empty;
		private string _citizenshipCode = string.Empty;
		private string _citizenshipText = string.Empty;
		private string _licenseState = string.Empty;
		private string _licenseNum = string.Empty;
		private string _driverLicenseClassCode = string.Empty;
		private string _drivingRestrictCodeList = string.Empty;
		private string _driverLicenseTypeCode = string.Empty;
		private string _driverLicenseStatusCode = string.Empty;
		private string _driverLicenseStatusDate = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		
	    public CrPerson()
        {
        }
        /// <summary>
        /// Only marks the instance as disposed and suppresses finalization; no field is cleared and
        /// nothing is released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The flag makes a repeated Dispose a no-op; the disposing argument is not read.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed) 
            {
                this._disposed = true;
            }
        }
		//Fairly simple accessors
		public bool AutoTrimFields
		{
			set
			{
				// The flag must be stored before the round trip below, because the setters it
				// triggers read it.
				_autoTrimFields = value;
				// Reading the record and assigning it back joins the current fields into text and
				// splits them again, so every field passes through its setter under the new mode.
				// For example, when trimming is turned on, LastName stored as SMITH plus 15 spaces
				// comes back as SMITH. When it is turned off again, the 20-character slice is
				// padded and stays 20 characters.
				tRecBuffer = tRecBuffer;	
			}
			get
			{
				return _autoTrimFields;
			}
		}
		/// <summary>
		/// tClearRec and the tRecBuffer accessors use this as their loop bound.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;	
			}
		}
		/// <summary>
		/// Field 0, at offset 0 with width 20. A value longer than 20 keeps its first 20 characters
		/// exactly as given, even with AutoTrimFields on, so leading spaces survive. A value of 20
		/// or fewer goes to GetAutoTrimmedField. A null value throws NullReferenceException at
		/// value.Length. Every property below follows this same rule with its own width.
		/// </summary>
		public string CaseNum
		{
			set
			{
				// Exactly 20 characters is not over the limit, so such a value is still padded
				// (leaving it unchanged) or trimmed.
				if(value.Length>20)
				{
					_caseNum = value.Substring(0,20);
				}
				else
				{
					_caseNum = GetAutoTrimmedField(value,20);
				}
			}
			get
			{
				return _caseNum;
			}	
		}
		/// <summary>
		/// Field 1, at offset 20 with width 32, ending at 52 where PersonID begins.
		/// </summary>
		public string CrPersonGUID
		{
			set
			{
				if(value.Length>32)
				{
					_crPersonGUID = value.Substring(0,32);
				}
				else
				{
					_crPersonGUID = GetAutoTrimmedField(value,32);
				}
			}
			get
			{
				return _crPersonGUID;
			}	
		}
		/// <summary>
		/// Field 2, at offset 52 with width 32; the setter's limit must stay equal to
		/// tFieldLength(2).
		/// </summary>
		public string PersonID
		{
			set
			{
				if(value.Length>32)
				{
					_personID = value.Substring(0,32);
				}
				else
				{
					_personID = GetAutoTrimmedField(value,32);
				}
			}
			get
			{
				return _personID;
			}	
		}
		/// <summary>
		/// Field 3, at offset 84 with width 11. A 12-character value keeps its first 11 characters.
		/// </summary>
		public string SSN
		{
			set
			{
				if(value.Length>11)
				{
					_sSN = value.Substring(0,11);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value,11);
				}
			}
			get
			{
				return _sSN;
			}	
		}
		/// <summary>
		/// Field 4, at offset 95 with width 5, ending at 100.
		/// </summary>
		public string SoundexKey
		{
			set
			{
				if(value.Length>5)
				{
					_soundexKey = value.Substring(0,5);
				}
				else
				{
					_soundexKey = GetAutoTrimmedField(value,5);
				}
			}
			get
			{
				return _soundexKey;
			}	
		}
		/// <summary>
		/// Field 5, at offset 100 with width 20. With trimming off, SMITH is stored as SMITH
		/// followed by 15 spaces.
		/// </summary>
		public string LastName
		{
			set
			{
				if(value.Length>20)
				{
					_lastName = value.Substring(0,20);
				}
				else
				{
					_lastName = GetAutoTrimmedField(value,20);
				}
			}
			get
			{
				return _lastName;
			}	
		}
		/// <summary>
		/// Field 6, at offset 120 with width 14.
		/// </summary>
		public string FirstName
		{
			set
			{
				if(value.Length>14)
				{
					_firstName = value.Substring(0,14);
				}
				else
				{
					_firstName = GetAutoTrimmedField(value,14);
				}
			}
			get
			{
				return _firstName;
			}	
		}
		/// <summary>
		/// Field 7, at offset 134 with width 14, the same width as FirstName.
		/// </summary>
		public string MiddleName
		{
			set
			{
				if(value.Length>14)
				{
					_middleName = value.Substring(0,14);
				}
				else
				{
					_middleName = GetAutoTrimmedField(value,14);
				}
			}
			get
			{
				return _middleName;
			}	
		}
		/// <summary>
		/// Field 8, at offset 148 with width 4.
		/// </summary>
		public string NameQual
		{
			set
			{
				if(value.Length>4)
				{
					_nameQual = value.Substring(0,4);
				}
				else
				{
					_nameQual = GetAutoTrimmedField(value,4);
				}
			}
			get
			{
				return _nameQual;
			}	
		}
		/// <summary>
		/// Field 9, at offset 152 with width 8. No format is checked; any 8 characters are kept as
		/// text.
		/// </summary>
		public string DOB
		{
			set
			{
				if(value.Length>8)
				{
					_dOB = value.Substring(0,8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value,8);
				}
			}
			get
			{
				return _dOB;
			}	
		}
		/// <summary>
		/// Field 10, at offset 160 with width 4.
		/// </summary>
		public string BirthYearText
		{
			set
			{
				if(value.Length>4)
				{
					_birthYearText = value.Substring(0,4);
				}
				else
				{
					_birthYearText = GetAutoTrimmedField(value,4);
				}
			}
			get
			{
				return _birthYearText;
			}	
		}
		/// <summary>
		/// Field 11, at offset 164 with width 6.
		/// </summary>
		public string BirthPlaceCode
		{
			set
			{
				if(value.Length>6)
				{
					_birthPlaceCode = value.Substring(0,6);
				}
				else
				{
					_birthPlaceCode = GetAutoTrimmedField(value,6);
				}
			}
			get
			{
				return _birthPlaceCode;
			}	
		}
		/// <summary>
		/// Field 12, at offset 170 with width 50, one of the two widest fields after Filler.
		/// </summary>
		public string BirthPlaceText
		{
			set
			{
				if(value.Length>50)
				{
					_birthPlaceText = value.Substring(0,50);
				}
				else
				{
					_birthPlaceText = GetAutoTrimmedField(value,50);
				}
			}
			get
			{
				return _birthPlaceText;
			}	
		}
		/// <summary>
		/// Field 13, at offset 220 with width 1. A longer value keeps only its first character, and
		/// with trimming on a single space becomes empty.
		/// </summary>
		public string DeceasedIndicator
		{
			set
			{
				if(value.Length>1)
				{
					_deceasedIndicator = value.Substring(0,1);
				}
				else
				{
					_deceasedIndicator = GetAutoTrimmedField(value,1);
				}
			}
			get
			{
				return _deceasedIndicator;
			}	
		}
		/// <summary>
		/// Field 14, at offset 221 with width 8.
		/// </summary>
		public string DeathDate
		{
			set
			{
				if(value.Length>8)
				{
					_deathDate = value.Substring(0,8);
				}
				else
				{
					_deathDate = GetAutoTrimmedField(value,8);
				}
			}
			get
			{
				return _deathDate;
			}	
		}
		/// <summary>
		/// Field 15, at offset 229 with width 4. It is stored as text, so no numeric check or range
		/// applies.
		/// </summary>
		public string Age
		{
			set
			{
				if(value.Length>4)
				{
					_age = value.Substring(0,4);
				}
				else
				{
					_age = GetAutoTrimmedField(value,4);
				}
			}
			get
			{
				return _age;
			}	
		}
		/// <summary>
		/// Field 16, at offset 233 with width 1.
		/// </summary>
		public string Sex
		{
			set
			{
				if(value.Length>1)
				{
					_sex = value.Substring(0,1);
				}
				else
				{
					_sex = GetAutoTrimmedField(value,1);
				}
			}
			get
			{
				return _sex;
			}	
		}
		/// <summary>
		/// Field 17, at offset 234 with width 1.
		/// </summary>
		public string Race
		{
			set
			{
				if(value.Length>1)
				{
					_race = value.Substring(0,1);
				}
				else
				{
					_race = GetAutoTrimmedField(value,1);
				}
			}
			get
			{
				return _race;
			}	
		}
		/// <summary>
		/// Field 18, at offset 235 with width 1.
		/// </summary>
		public string Ethnicity
		{
			set
			{
				if(value.Length>1)
				{
					_ethnicity = value.Substring(0,1);
				}
				else
				{
					_ethnicity = GetAutoTrimmedField(value,1);
				}
			}
			get
			{
				return _ethnicity;
			}	
		}
		/// <summary>
		/// Field 19, at offset 236 with width 1, ending at 237.
		/// </summary>
		public string ResidenceStatus
		{
			set
			{
				if(value.Length>1)
				{
					_residenceStatus = value.Substring(0,1);
				}
				else
				{
					_residenceStatus = GetAutoTrimmedField(value,1);
				}
			}
			get
			{
				return _residenceStatus;
			}	
		}
		/// <summary>
		/// Field 20, at offset 237 with width 2.
		/// </summary>
		public string CitizenshipCode
		{
			set
			{
				if(value.Length>2)
				{
					_citizenshipCode = value.Substring(0,2);
				}
				else
				{
					_citizenshipCode = GetAutoTrimmedField(value,2);
				}
			}
			get
			{
				return _citizenshipCode;
			}	
		}
		/// <summary>
		/// Field 21, at offset 239 with width 50.
		/// </summary>
		public string CitizenshipText
		{
			set
			{
				if(value.Length>50)
				{
					_citizenshipText = value.Substring(0,50);
				}
				else
				{
					_citizenshipText = GetAutoTrimmedField(value,50);
				}
			}
			get
			{
				return _citizenshipText;
			}	
		}
		/// <summary>
		/// Field 22, at offset 289 with width 2.
		/// </summary>
		public string LicenseState
		{
			set
			{
				if(value.Length>2)
				{
					_licenseState = value.Substring(0,2);
				}
				else
				{
					_licenseState = GetAutoTrimmedField(value,2);
				}
			}
			get
			{
				return _licenseState;
			}	
		}
		/// <summary>
		/// Field 23, at offset 291 with width 30.
		/// </summary>
		public string LicenseNum
		{
			set
			{
				if(value.Length>30)
				{
					_licenseNum = value.Substring(0,30);
				}
				else
				{
					_licenseNum = GetAutoTrimmedField(value,30);
				}
			}
			get
			{
				return _licenseNum;
			}	
		}
		/// <summary>
		/// Field 24, at offset 321 with width 6.
		/// </summary>
		public string DriverLicenseClassCode
		{
			set
			{
				if(value.Length>6)
				{
					_driverLicenseClassCode = value.Substring(0,6);
				}
				else
				{
					_driverLicenseClassCode = GetAutoTrimmedField(value,6);
				}
			}
			get
			{
				return _driverLicenseClassCode;
			}	
		}
		/// <summary>
		/// Field 25, at offset 327 with width 60. It is held as one string, so any list inside it
		/// is not split here.
		/// </summary>
		public string DrivingRestrictCodeList
		{
			set
			{
				if(value.Length>60)
				{
					_drivingRestrictCodeList = value.Substring(0,60);
				}
				else
				{
					_drivingRestrictCodeList = GetAutoTrimmedField(value,60);
				}
			}
			get
			{
				return _drivingRestrictCodeList;
			}	
		}
		/// <summary>
		/// Field 26, at offset 387 with width 6.
		/// </summary>
		public string DriverLicenseTypeCode
		{
			set
			{
				if(value.Length>6)
				{
					_driverLicenseTypeCode = value.Substring(0,6);
				}
				else
				{
					_driverLicenseTypeCode = GetAutoTrimmedField(value,6);
				}
			}
			get
			{
				return _driverLicenseTypeCode;
			}	
		}
		/// <summary>
		/// Field 27, at offset 393 with width 6.
		/// </summary>
		public string DriverLicenseStatusCode
		{
			set
			{
				if(value.Length>6)
				{
					_driverLicenseStatusCode = value.Substring(0,6);
				}
				else
				{
					_driverLicenseStatusCode = GetAutoTrimmedField(value,6);
				}
			}
			get
			{
				return _driverLicenseStatusCode;
			}	
		}
		/// <summary>
		/// Field 28, at offset 399 with width 8.
		/// </summary>
		public string DriverLicenseStatusDate
		{
			set
			{
				if(value.Length>8)
				{
					_driverLicenseStatusDate = value.Substring(0,8);
				}
				else
				{
					_driverLicenseStatusDate = GetAutoTrimmedField(value,8);
				}
			}
			get
			{
				return _driverLicenseStatusDate;
			}	
		}
		/// <summary>
		/// Field 29, at offset 407 with width 8.
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if(value.Length>8)
				{
					_createdDate = value.Substring(0,8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value,8);
				}
			}
			get
			{
				return _createdDate;
			}	
		}
		/// <summary>
		/// Field 30, at offset 415 with width 4.
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if(value.Length>4)
				{
					_createdTime = value.Substring(0,4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value,4);
				}
			}
			get
			{
				return _createdTime;
			}	
		}
		/// <summary>
		/// Field 31, at offset 419 with width 7.
		/// </summary>
		public string CreatedID
		{
			set
			{
				if(value.Length>7)
				{
					_createdID = value.Substring(0,7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value,7);
				}
			}
			get
			{
				return _createdID;
			}	
		}
		/// <summary>
		/// Field 32, at offset 426 with width 8.
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if(value.Length>8)
				{
					_modifiedDate = value.Substring(0,8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value,8);
				}
			}
			get
			{
				return _modifiedDate;
			}	
		}
		/// <summary>
		/// Field 33, at offset 434 with width 4.
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if(value.Length>4)
				{
					_modifiedTime = value.Substring(0,4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value,4);
				}
			}
			get
			{
				return _modifiedTime;
			}	
		}
		/// <summary>
		/// Field 34, at offset 438 with width 7, ending at 445 where Filler begins.
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if(value.Length>7)
				{
					_modifiedID = value.Substring(0,7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value,7);
				}
			}
			get
			{
				return _modifiedID;
			}	
		}
		/// <summary>
		/// Field 35, at offset 445 with width 186. Its end at 631 equals the fixed record length,
		/// so it closes the record.
		/// </summary>
		public string Filler
		{
			set
			{
				if(value.Length>186)
				{
					_filler = value.Substring(0,186);
				}
				else
				{
					_filler = GetAutoTrimmedField(value,186);
				}
			}
			get
			{
				return _filler;
			}	
		}

        /// <summary>
        /// Maps a field index to its property name; for example, 5 gives LastName. The order here
        /// must match tFieldByName, tFieldLength, tFieldStartPosition, tGetFieldValue and
        /// tSetFieldValue, since tRecBuffer relies on all of them agreeing.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return ("CaseNum");
                    }
                case 1:
                    {
                        return ("CrPersonGUID");
                    }
                case 2:
                    {
                        return ("PersonID");
                    }
                case 3:
                    {
                        return ("SSN");
                    }
                case 4:
                    {
                        return ("SoundexKey");
                    }
                case 5:
                    {
                        return ("LastName");
                    }
                case 6:
                    {
                        return ("FirstName");
                    }
                case 7:
                    {
                        return ("MiddleName");
                    }
                case 8:
                    {
                        return ("NameQual");
                    }
                case 9:
                    {
                        return ("DOB");
                    }
                case 10:
                    {
                        return ("BirthYearText");
                    }
                case 11:
                    {
                        return ("BirthPlaceCode");
                    }
                case 12:
                    {
                        return ("BirthPlaceText");
                    }
                case 13:
                    {
                        return ("DeceasedIndicator");
                    }
                case 14:
                    {
                        return ("DeathDate");
                    }
                case 15:
                    {
                        return ("Age");
                    }
                case 16:
                    {
                        return ("Sex");
                    }
                case 17:
                    {
                        return ("Race");
                    }
                case 18:
                    {
                        return ("Ethnicity");
                    }
                case 19:
                    {
                        return ("ResidenceStatus");
                    }
                case 20:
                    {
                        return ("CitizenshipCode");
                    }
                case 21:
                    {
                        return ("CitizenshipText");
                    }
                case 22:
                    {
                        return ("LicenseState");
                    }
                case 23:
                    {
                        return ("LicenseNum");
                    }
                case 24:
                    {
                        return ("DriverLicenseClassCode");
                    }
                case 25:
                    {
                        return ("DrivingRestrictCodeList");
                    }
                case 26:
                    {
                        return ("DriverLicenseTypeCode");
                    }
                case 27:
                    {
                        return ("DriverLicenseStatusCode");
                    }
                case 28:
                    {
                        return ("DriverLicenseStatusDate");
                    }
                case 29:
                    {
                        return ("CreatedDate");
                    }
                case 30:
                    {
                        return ("CreatedTime");
                    }
                case 31:
                    {
                        return ("CreatedID");
                    }
                case 32:
                    {
                        return ("ModifiedDate");
                    }
                case 33:
                    {
                        return ("ModifiedTime");
                    }
                case 34:
                    {
                        return ("ModifiedID");
                    }
                case 35:
                    {
                        return ("Filler");
                    }
                default:
                    {
                        // Any index outside 0 to 35, including the -1 that tFieldByName returns
                        // for an unknown name, gives an empty string.
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Inverse of tFieldName. It matches the property name exactly and case-sensitively, so
        /// LastName gives 5 but lastname gives -1. A null name matches no case and also gives -1.
        /// </summary>
        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    {
                        return 0;
                    }
                case "CrPersonGUID":
                    {
                        return 1;
                    }
                case "PersonID":
                    {
                        return 2;
                    }
                case "SSN":
                    {
                        return 3;
                    }
                case "SoundexKey":
                    {
                        return 4;
                    }
                case "LastName":
                    {
                        return 5;
                    }
                case "FirstName":
                    {
                        return 6;
                    }
                case "MiddleName":
                    {
                        return 7;
                    }
                case "NameQual":
                    {
                        return 8;
                    }
                case "DOB":
                    {
                        return 9;
                    }
                case "BirthYearText":
                    {
                        return 10;
                    }
                case "BirthPlaceCode":
                    {
                        return 11;
                    }
                case "BirthPlaceText":
                    {
                        return 12;
                    }
                case "DeceasedIndicator":
                    {
                        return 13;
                    }
                case "DeathDate":
                    {
                        return 14;
                    }
                case "Age":
                    {
                        return 15;
                    }
                case "Sex":
                    {
                        return 16;
                    }
                case "Race":
                    {
                        return 17;
                    }
                case "Ethnicity":
                    {
                        return 18;
                    }
                case "ResidenceStatus":
                    {
                        return 19;
                    }
                case "CitizenshipCode":
                    {
                        return 20;
                    }
                case "CitizenshipText":
                    {
                        return 21;
                    }
                case "LicenseState":
                    {
                        return 22;
                    }
                case "LicenseNum":
                    {
                        return 23;
                    }
                case "DriverLicenseClassCode":
                    {
                        return 24;
                    }
                case "DrivingRestrictCodeList":
                    {
                        return 25;
                    }
                case "DriverLicenseTypeCode":
                    {
                        return 26;
                    }
                case "DriverLicenseStatusCode":
                    {
                        return 27;
                    }
                case "DriverLicenseStatusDate":
                    {
                        return 28;
                    }
                case "CreatedDate":
                    {
                        return 29;
                    }
                case "CreatedTime":
                    {
                        return 30;
                    }
                case "CreatedID":
                    {
                        return 31;
                    }
                case "ModifiedDate":
                    {
                        return 32;
                    }
                case "ModifiedTime":
                    {
                        return 33;
                    }
                case "ModifiedID":
                    {
                        return 34;
                    }
                case "Filler":
                    {
                        return 35;
                    }
                default:
                    {
                        // -1 falls outside every index switch, so passing it on yields 0 from
                        // tFieldLength and tFieldStartPosition, an empty string from
                        // tGetFieldValue, and no change from tSetFieldValue.
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record. Each offset is the previous offset plus
        /// the previous width; for example, SSN's 84 is PersonID's 52 plus 32. tRecBuffer splits by
        /// widths in index order and does not read these offsets, so a width change must be carried
        /// into every later offset here by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 52;
                    }
                case 3:
                    {
                        return 84;
                    }
                case 4:
                    {
                        return 95;
                    }
                case 5:
                    {
                        return 100;
                    }
                case 6:
                    {
                        return 120;
                    }
                case 7:
                    {
                        return 134;
                    }
                case 8:
                    {
                        return 148;
                    }
                case 9:
                    {
                        return 152;
                    }
                case 10:
                    {
                        return 160;
                    }
                case 11:
                    {
                        return 164;
                    }
                case 12:
                    {
                        return 170;
                    }
                case 13:
                    {
                        return 220;
                    }
                case 14:
                    {
                        return 221;
                    }
                case 15:
                    {
                        return 229;
                    }
                case 16:
                    {
                        return 233;
                    }
                case 17:
                    {
                        return 234;
                    }
                case 18:
                    {
                        return 235;
                    }
                case 19:
                    {
                        return 236;
                    }
                case 20:
                    {
                        return 237;
                    }
                case 21:
                    {
                        return 239;
                    }
                case 22:
                    {
                        return 289;
                    }
                case 23:
                    {
                        return 291;
                    }
                case 24:
                    {
                        return 321;
                    }
                case 25:
                    {
                        return 327;
                    }
                case 26:
                    {
                        return 387;
                    }
                case 27:
                    {
                        return 393;
                    }
                case 28:
                    {
                        return 399;
                    }
                case 29:
                    {
                        return 407;
                    }
                case 30:
                    {
                        return 415;
                    }
                case 31:
                    {
                        return 419;
                    }
                case 32:
                    {
                        return 426;
                    }
                case 33:
                    {
                        return 434;
                    }
                case 34:
                    {
                        return 438;
                    }
                case 35:
                    {
                        return 445;
                    }
                default:
                    {
                        // 0 is also field 0's real offset, so this result alone does not reveal an
                        // unknown index.
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Width of each field. It must equal the limit in the matching property setter, because
        /// tRecBuffer pads by this width while the setter cuts by its own. The 36 widths sum to
        /// 631, the fixed record length.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 20;
                    }
                case 1:
                    {
                        return 32;
                    }
                case 2:
                    {
                        return 32;
                    }
                case 3:
                    {
                        return 11;
                    }
                case 4:
                    {
                        return 5;
                    }
                case 5:
                    {
                        return 20;
                    }
                case 6:
                    {
                        return 14;
                    }
                case 7:
                    {
                        return 14;
                    }
                case 8:
                    {
                        return 4;
                    }
                case 9:
                    {
                        return 8;
                    }
                case 10:
                    {
                        return 4;
                    }
                case 11:
                    {
                        return 6;
                    }
                case 12:
                    {
                        return 50;
                    }
                case 13:
                    {
                        return 1;
                    }
                case 14:
                    {
                        return 8;
                    }
                case 15:
                    {
                        return 4;
                    }
                case 16:
                    {
                        return 1;
                    }
                case 17:
                    {
                        return 1;
                    }
                case 18:
                    {
                        return 1;
                    }
                case 19:
                    {
                        return 1;
                    }
                case 20:
                    {
                        return 2;
                    }
                case 21:
                    {
                        return 50;
                    }
                case 22:
                    {
                        return 2;
                    }
                case 23:
                    {
                        return 30;
                    }
                case 24:
                    {
                        return 6;
                    }
                case 25:
                    {
                        return 60;
                    }
                case 26:
                    {
                        return 6;
                    }
                case 27:
                    {
                        return 6;
                    }
                case 28:
                    {
                        return 8;
                    }
                case 29:
                    {
                        return 8;
                    }
                case 30:
                    {
                        return 4;
                    }
                case 31:
                    {
                        return 7;
                    }
                case 32:
                    {
                        return 8;
                    }
                case 33:
                    {
                        return 4;
                    }
                case 34:
                    {
                        return 7;
                    }
                case 35:
                    {
                        return 186;
                    }
                default:
                    {
                        // An unknown index has width 0. In the tRecBuffer setter, a zero width
                        // would make GetField take the rest of the text.
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Returns the stored value through its property. The value is full-width or trimmed
        /// according to AutoTrimFields at the time it was set, or empty if it was never set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return CaseNum;
                    }
                case 1:
                    {
                        return CrPersonGUID;
                    }
                case 2:
                    {
                        return PersonID;
                    }
                case 3:
                    {
                        return SSN;
                    }
                case 4:
                    {
                        return SoundexKey;
                    }
                case 5:
                    {
                        return LastName;
                    }
                case 6:
                    {
                        return FirstName;
                    }
                case 7:
                    {
                        return MiddleName;
                    }
                case 8:
                    {
                        return NameQual;
                    }
                case 9:
                    {
                        return DOB;
                    }
                case 10:
                    {
                        return BirthYearText;
                    }
                case 11:
                    {
                        return BirthPlaceCode;
                    }
                case 12:
                    {
                        return BirthPlaceText;
                    }
                case 13:
                    {
                        return DeceasedIndicator;
                    }
                case 14:
                    {
                        return DeathDate;
                    }
                case 15:
                    {
                        return Age;
                    }
                case 16:
                    {
                        return Sex;
                    }
                case 17:
                    {
                        return Race;
                    }
                case 18:
                    {
                        return Ethnicity;
                    }
                case 19:
                    {
                        return ResidenceStatus;
                    }
                case 20:
                    {
                        return CitizenshipCode;
                    }
                case 21:
                    {
                        return CitizenshipText;
                    }
                case 22:
                    {
                        return LicenseState;
                    }
                case 23:
                    {
                        return LicenseNum;
                    }
                case 24:
                    {
                        return DriverLicenseClassCode;
                    }
                case 25:
                    {
                        return DrivingRestrictCodeList;
                    }
                case 26:
                    {
                        return DriverLicenseTypeCode;
                    }
                case 27:
                    {
                        return DriverLicenseStatusCode;
                    }
                case 28:
                    {
                        return DriverLicenseStatusDate;
                    }
                case 29:
                    {
                        return CreatedDate;
                    }
                case 30:
                    {
                        return CreatedTime;
                    }
                case 31:
                    {
                        return CreatedID;
                    }
                case 32:
                    {
                        return ModifiedDate;
                    }
                case 33:
                    {
                        return ModifiedTime;
                    }
                case 34:
                    {
                        return ModifiedID;
                    }
                case 35:
                    {
                        return Filler;
                    }
            }
            // Reached for any index outside 0 to 35.
            return string.Empty;
        }
        /// <summary>
        /// Assigns through the property setters, so the value is cut, padded or trimmed exactly as
        /// a direct assignment would be. A null value throws in the setter, and an unknown index
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        CaseNum = fieldValue;
                        break;
                    }
                case 1:
                    {
                        CrPersonGUID = fieldValue;
                        break;
                    }
                case 2:
                    {
                        PersonID = fieldValue;
                        break;
                    }
                case 3:
                    {
                        SSN = fieldValue;
                        break;
                    }
                case 4:
                    {
                        SoundexKey = fieldValue;
                        break;
                    }
                case 5:
                    {
                        LastName = fieldValue;
                        break;
                    }
                case 6:
                    {
                        FirstName = fieldValue;
                        break;
                    }
                case 7:
                    {
                        MiddleName = fieldValue;
                        break;
                    }
                case 8:
                    {
                        NameQual = fieldValue;
                        break;
                    }
                case 9:
                    {
                        DOB = fieldValue;
                        break;
                    }
                case 10:
                    {
                        BirthYearText = fieldValue;
                        break;
                    }
                case 11:
                    {
                        BirthPlaceCode = fieldValue;
                        break;
                    }
                case 12:
                    {
                        BirthPlaceText = fieldValue;
                        break;
                    }
                case 13:
                    {
                        DeceasedIndicator = fieldValue;
                        break;
                    }
                case 14:
                    {
                        DeathDate = fieldValue;
                        break;
                    }
                case 15:
                    {
                        Age = fieldValue;
                        break;
                    }
                case 16:
                    {
                        Sex = fieldValue;
                        break;
                    }
                case 17:
                    {
                        Race = fieldValue;
                        break;
                    }
                case 18:
                    {
                        Ethnicity = fieldValue;
                        break;
                    }
                case 19:
                    {
                        ResidenceStatus = fieldValue;
                        break;
                    }
                case 20:
                    {
                        CitizenshipCode = fieldValue;
                        break;
                    }
                case 21:
                    {
                        CitizenshipText = fieldValue;
                        break;
                    }
                case 22:
                    {
                        LicenseState = fieldValue;
                        break;
                    }
                case 23:
                    {
                        LicenseNum = fieldValue;
                        break;
                    }
                case 24:
                    {
                        DriverLicenseClassCode = fieldValue;
                        break;
                    }
                case 25:
                    {
                        DrivingRestrictCodeList = fieldValue;
                        break;
                    }
                case 26:
                    {
                        DriverLicenseTypeCode = fieldValue;
                        break;
                    }
                case 27:
                    {
                        DriverLicenseStatusCode = fieldValue;
                        break;
                    }
                case 28:
                    {
                        DriverLicenseStatusDate = fieldValue;
                        break;
                    }
                case 29:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }
                case 30:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }
                case 31:
                    {
                        CreatedID = fieldValue;
                        break;
                    }
                case 32:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }
                case 33:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }
                case 34:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }
                case 35:
                    {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off, each
        /// field becomes spaces of its width; for example, LastName becomes 20 spaces and Filler
        /// 186. With it on, every field is empty.
        /// </summary>
        public void tClearRec()
        {
            // The bound is tFieldCount - 1 = 35, so indexes 0 to 35 are covered inclusively.
            for (short x = 0; x <= (tFieldCount - 1); x++)
            {
                tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer text and splitting that text into this
        /// instance's fields. The text is re-parsed under this instance's AutoTrimFields, not the
        /// source's, so a trimmed source can yield padded fields here.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. The property is
                    // then looked up on this instance's type, so GetValue succeeds only if the
                    // source really is of that type; otherwise it throws and the catch below
                    // clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning empty text leaves every field empty or all spaces, the same
                        // end state as tClearRec. The first GetField reads nothing and marks the
                        // text as used up.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is not treated as an error; it clears this record the same
                    // way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception, including one from the source's own tRecBuffer getter, is
                // swallowed and this record is cleared.
                tRecBuffer = string.Empty;
            }
        }
		
		/// <summary>
		/// Only reached for values no longer than fieldLength. With trimming on, Trim removes
		/// whitespace at both ends, not just padding, so two spaces, SMITH and one space become
		/// SMITH. With trimming off, PadRight fills to exactly fieldLength, so SMITH for LastName
		/// becomes 5 letters plus 15 spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return (fieldValue.Trim());
			}
			else
			{
				return (fieldValue.PadRight(fieldLength));	
			}
		}
	}
}
