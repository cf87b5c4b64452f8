/*
 * Holds one fixed-width text record of 79 string fields and converts it between a single
 * 771-character string and individual properties. Each property setter caps its value at the
 * field's width, then either pads it to that width or strips trailing whitespace, depending on
 * AutoTrimFields. Reading tRecBuffer walks fields 0 to 78, pads each to its width and joins them.
 * Writing tRecBuffer cuts the string into slices with a moving cursor, in the same order, and
 * passes each slice back through the setters. The number-keyed switches for name, width, start,
 * get and set must agree with one another and with the setters' limits, or a round trip moves
 * data.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// This module contains the CAD TABLE Â· FFCODES definition.
	/// </summary>
	[Serializable]
	public class FFCodes : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Total record width: the last field starts at 768 and is 3 wide, so 768 + 3 = 771.
		/// GetRecord pads any shorter build to this many characters.
		/// </summary>
		private short  _fixedRecordLength = 771;
		/// <summary>
		/// Number of fields. Every loop runs field numbers 0 through 78, and each lookup switch has
		/// exactly these 79 cases plus a default.
		/// </summary>
		private int    _fieldCount        = 79;
		/// <summary>
		/// Set by Dispose(bool) and never cleared in this class.
		/// </summary>
		private bool   _disposed          = false;
		/// <summary>
		/// When false, setters pad short values with spaces to the field width. When true, they
		/// strip trailing whitespace instead. Changing it through AutoTrimFields re-stores every
		/// field under the new rule.
		/// </summary>
		private bool   _autoTrimFields    = false;
		
		/// <summary>
		/// The string being parsed by the tRecBuffer setter; GetField reads consecutive slices of
		/// it.
		/// </summary>
		private string _recordToSplit     = "";
		/// <summary>
		/// One-based position in _recordToSplit where the next GetField slice begins. PrepGetField
		/// sets it to 1. GetField sets it to -1 once the string is used up or a slice fails, and
		/// every later GetField call then returns an empty string.
		/// </summary>
		private short  _nextStartField    = 0;
		/// <summary>
		/// Accumulator for the tRecBuffer getter. PrepAddToRecord empties it and AddToRecord
		/// appends to it in field order.
		/// </summary>
		private string _recordToBuild     = "";

		/// <summary>
		/// Backing values for the 79 fields. After any setter runs, each holds no more characters
		/// than its field's width. They start as empty strings rather than padded ones until a
		/// setter or tClearRec runs.
		/// </summary>
		private string _iD                           = "";
		private string _townID                       = "";
		private string _badgeNumber                  = "";
		private string _jurisdiction                 = "";
		private string _rank                         = "";
		private string _lastName                     = "";
		private string _firstName                    = "";
		private string _middleName                   = "";
		private string _nameSuf                      = "";
		private string _streetNum                    = "";
		private string _streetName                   = "";
		private string _streetSuf                    = "";
		private string _streetApt                    = "";
		private string _jur                          = "";
		private string _city                         = "";
		private string _state                        = "";
		private string _zip                          = "";
		private string _homePhone                    = "";
		private string _workPhone                    = "";
		private string _extension                    = "";
		private string _bloodType                    = "";
		private string _alergies                     = "";
		private string _religion                     = "";
		private string _emergency1                   = "";
		private string _phone1                       = "";
		private string _emergency2                   = "";
		private string _phone2                       = "";
		private string _sSN                          = "";
		private string _dOB                          = "";
		private string _defaultDaysInPattern         = "";
		private string _sex                          = "";
		private string _hireDate                     = "";
		private string _filler2                      = "";
		private string _reviewDate                   = "";
		private string _filler3                      = "";
		private string _workStatus                   = "";
		private string _hourlyRate                   = "";
		private string _weeklySalary                 = "";
		private string _hoursPerWeek                 = "";
		private string _backfilPayrollYN             = "";
		private string _maritalStatus                = "";
		private string _numberOfDependents           = "";
		private string _troop                        = "";
		private string _barracks                     = "";
		private string _beeper                       = "";
		private string _beeperExtension              = "";
		private string _division                     = "";
		private string _subDivision                  = "";
		private string _separationDate               = "";
		private string _notUsed                      = "";
		private string _seniority                    = "";
		private string _race                         = "";
		private string _defaultDayOn                 = "";
		private string _defaultDayOff                = "";
		private string _defaultShift                 = "";
		private string _defaultPost                  = "";
		private string _defaultUnit                  = "";
		private string _defaultDuty                  = "";
		private string _defaultStartTime             = "";
		private string _defaultEndTime               = "";
		private string _mobileID                     = "";
		private string _modifiedDate                 = "";
		private string _modifiedTime                 = "";
		private string _modifiedID                   = "";
		private string _cellPhone                    = "";
		private string _emailAddress                 = "";
		private string _logOnID                      = "";
		private string _allotType                    = "";
		private string _rankCode                     = "";
		private string _ethnicity                    = "";
		private string _createdDate                  = "";
		private string _createdTime                  = "";
		private string _createdID                    = "";
		private string _createdInSystem              = "";
		private string _secondHourlyRate             = "";
		private string _streetPreDir                 = "";
		private string _streetPostDir                = "";
		private string _emailUserID                  = "";
		/// <summary>
		/// The last field in record order: 3 wide, starting at 768.
		/// </summary>
		private string _filler                       = "";

		/// <summary>
		/// This methods sets the flag for whether record will be split without right trimming fields
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself rebuilds the record from the current fields and then
			// splits it again, so every field is re-stored under the new flag. For example, with
			// ID holding "AB" and the flag turned on, the getter yields "AB" plus five spaces and
			// the ID setter trims that back to "AB". Turning the flag off again stores "AB" plus
			// five spaces.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}
	
		/// <summary>
		/// This method returns the number of fields in this record.
		/// </summary>
		/// <returns></returns>
		public int tFieldCount
		{
			// Fixed at 79; it bounds the loops in tRecBuffer and tClearRec.
			get { return _fieldCount; }
		}

		/// <summary>
		/// This method returns the fixed length of this record.
		/// </summary>
		public short tFixedRecLen
		{
			// Passed to GetRecord as the minimum length of a built record.
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// This property builds the Record Buffer from the individual fields or
		/// splits the Record Buffer into the individual fields...
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// The build buffer persists between calls. It must be emptied before appending, or
				// the new record would follow the previous one.
				PrepAddToRecord();

				// Fields are appended in number order, so the joined string places each field at
				// the offset tFieldStartPosition gives for it.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Each value is padded to its width before it is appended, and -1 tells
					// AddToRecord to append it as given. A trimmed ID "AB" therefore still takes 7
					// characters. Setters never store more than the width, so every field
					// contributes exactly its width and the total is 771.
					if (tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					else if (tFieldName(i) == "VarPortion")
						AddToRecord(tGetFieldValue(i), -1);
				}
				// The joined string is already 771 long here, so GetRecord returns it unchanged;
				// it pads only when a build comes out shorter.
				return GetRecord(tFixedRecLen);
			}
			
			set
			{
				// Resets the parse cursor to the first character before slicing starts.
				PrepGetField(value);
				// Each field takes the next slice of its own width. Field 0 takes characters 0 to
				// 6 and moves the cursor to 8, so field 1 starts at index 7, matching its start
				// position. Characters beyond position 770 are never read.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// If a slice would run past the end of a short input, GetField returns an
					// empty string for it and for every later field. The setter then pads or trims
					// that empty string like any other value, so an empty or null input clears all
					// fields.
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		/// <summary>
		/// ID - ID
		/// </summary>
		public string ID
		{
			get { return _iD; }
			set
			{
				// Every setter follows this pattern. A value longer than the width keeps its first
				// 7 characters with no trimming, even when AutoTrimFields is on. A value of 7 or
				// fewer characters goes through GetAutoTrimmedField. The value must not be null,
				// because its Length is read first.
				if (value.Length > 7)
					_iD = value.Substring(0, 7);
				else
					_iD = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// TownID - TownID
		/// </summary>
		public string TownID
		{
			get { return _townID; }
			set
			{
				// For example, a 12-character TownID keeps its first 10 characters. An 8-character
				// one is padded to 10 with the flag off, or loses only its trailing spaces with
				// the flag on.
				if (value.Length > 10)
					_townID = value.Substring(0, 10);
				else
					_townID = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// BadgeNumber - Badge_number
		/// </summary>
		public string BadgeNumber
		{
			get { return _badgeNumber; }
			set
			{
				// Shares TownID's width of 10 and follows it directly, at positions 17 to 26.
				if (value.Length > 10)
					_badgeNumber = value.Substring(0, 10);
				else
					_badgeNumber = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// Jurisdiction - jurisdiction
		/// </summary>
		public string Jurisdiction
		{
			get { return _jurisdiction; }
			set
			{
				// Three wide: "ABCD" is stored as "ABC", and "A" becomes "A" plus two spaces when
				// AutoTrimFields is off.
				if (value.Length > 3)
					_jurisdiction = value.Substring(0, 3);
				else
					_jurisdiction = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Rank - Rank
		/// </summary>
		public string Rank
		{
			get { return _rank; }
			set
			{
				// 25 wide, at positions 30 to 54. RankCode, further on, is a separate 10-wide
				// field with its own setter.
				if (value.Length > 25)
					_rank = value.Substring(0, 25);
				else
					_rank = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// LastName - Last_name
		/// </summary>
		public string LastName
		{
			get { return _lastName; }
			set
			{
				// Truncation keeps the left part and drops the tail. Trailing spaces inside the
				// kept 20 characters survive even with AutoTrimFields on, because this branch
				// skips GetAutoTrimmedField.
				if (value.Length > 20)
					_lastName = value.Substring(0, 20);
				else
					_lastName = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// FirstName - First_name
		/// </summary>
		public string FirstName
		{
			get { return _firstName; }
			set
			{
				if (value.Length > 14)
					_firstName = value.Substring(0, 14);
				else
					_firstName = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// MiddleName - middle_name
		/// </summary>
		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 14)
					_middleName = value.Substring(0, 14);
				else
					_middleName = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// NameSuf - name_suf
		/// </summary>
		public string NameSuf
		{
			get { return _nameSuf; }
			set
			{
				if (value.Length > 5)
					_nameSuf = value.Substring(0, 5);
				else
					_nameSuf = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// StreetNum - street_num
		/// </summary>
		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				// Six characters: "12345678" is stored as "123456".
				if (value.Length > 6)
					_streetNum = value.Substring(0, 6);
				else
					_streetNum = GetAutoTrimmedField(value, 6);
			}
		}

		/// <summary>
		/// StreetName - street_name
		/// </summary>
		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25)
					_streetName = value.Substring(0, 25);
				else
					_streetName = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// StreetSuf - street_suf
		/// </summary>
		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 5)
					_streetSuf = value.Substring(0, 5);
				else
					_streetSuf = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// StreetApt - street_apt
		/// </summary>
		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5)
					_streetApt = value.Substring(0, 5);
				else
					_streetApt = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Jur - jur
		/// </summary>
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
					_jur = value.Substring(0, 3);
				else
					_jur = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// City - city
		/// </summary>
		public string City
		{
			get { return _city; }
			set
			{
				if (value.Length > 25)
					_city = value.Substring(0, 25);
				else
					_city = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// State - State
		/// </summary>
		public string State
		{
			get { return _state; }
			set
			{
				// With width 2, "NYC" becomes "NY". An empty value becomes two spaces with
				// AutoTrimFields off and stays empty with it on.
				if (value.Length > 2)
					_state = value.Substring(0, 2);
				else
					_state = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Zip - Zip
		/// </summary>
		public string Zip
		{
			get { return _zip; }
			set
			{
				// Ten wide, at positions 179 to 188; a longer value keeps its leading 10
				// characters.
				if (value.Length > 10)
					_zip = value.Substring(0, 10);
				else
					_zip = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// HomePhone - home_phone
		/// </summary>
		public string HomePhone
		{
			get { return _homePhone; }
			set
			{
				// 14 wide, the same as WorkPhone, Phone1, Phone2, Beeper and CellPhone, so any
				// longer formatting is cut to 14 characters.
				if (value.Length > 14)
					_homePhone = value.Substring(0, 14);
				else
					_homePhone = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// WorkPhone - work_phone
		/// </summary>
		public string WorkPhone
		{
			get { return _workPhone; }
			set
			{
				if (value.Length > 14)
					_workPhone = value.Substring(0, 14);
				else
					_workPhone = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// Extension - extension
		/// </summary>
		public string Extension
		{
			get { return _extension; }
			set
			{
				if (value.Length > 6)
					_extension = value.Substring(0, 6);
				else
					_extension = GetAutoTrimmedField(value, 6);
			}
		}

		/// <summary>
		/// BloodType - Blood_type
		/// </summary>
		public string BloodType
		{
			get { return _bloodType; }
			set
			{
				if (value.Length > 3)
					_bloodType = value.Substring(0, 3);
				else
					_bloodType = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Alergies - Alergies
		/// </summary>
		public string Alergies
		{
			get { return _alergies; }
			set
			{
				if (value.Length > 25)
					_alergies = value.Substring(0, 25);
				else
					_alergies = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Religion - Religion
		/// </summary>
		public string Religion
		{
			get { return _religion; }
			set
			{
				if (value.Length > 25)
					_religion = value.Substring(0, 25);
				else
					_religion = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Emergency1 - Emergency1
		/// </summary>
		public string Emergency1
		{
			get { return _emergency1; }
			set
			{
				if (value.Length > 25)
					_emergency1 = value.Substring(0, 25);
				else
					_emergency1 = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Phone1 - Phone1
		/// </summary>
		public string Phone1
		{
			get { return _phone1; }
			set
			{
				if (value.Length > 14)
					_phone1 = value.Substring(0, 14);
				else
					_phone1 = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// Emergency2 - Emergency2
		/// </summary>
		public string Emergency2
		{
			get { return _emergency2; }
			set
			{
				if (value.Length > 25)
					_emergency2 = value.Substring(0, 25);
				else
					_emergency2 = GetAutoTrimmedField(value, 25);
			}
		}

		/// <summary>
		/// Phone2 - Phone2
		/// </summary>
		public string Phone2
		{
			get { return _phone2; }
			set
			{
				if (value.Length > 14)
					_phone2 = value.Substring(0, 14);
				else
					_phone2 = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// SSN - SSN
		/// </summary>
		public string SSN
		{
			get { return _sSN; }
			set
			{
				// Nine-character limit. An 11-character value keeps its first 9 characters, and
				// the content itself is not checked.
				if (value.Length > 9)
					_sSN = value.Substring(0, 9);
				else
					_sSN = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// DOB - DOB
		/// </summary>
		public string DOB
		{
			get { return _dOB; }
			set
			{
				// Eight-character limit. Like every field here it is plain text, so nothing is
				// parsed or validated when it is set.
				if (value.Length > 8)
					_dOB = value.Substring(0, 8);
				else
					_dOB = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// DefaultDaysInPattern - Default_Days_In_Pattern
		/// </summary>
		public string DefaultDaysInPattern
		{
			get { return _defaultDaysInPattern; }
			set
			{
				if (value.Length > 2)
					_defaultDaysInPattern = value.Substring(0, 2);
				else
					_defaultDaysInPattern = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Sex - Sex
		/// </summary>
		public string Sex
		{
			get { return _sex; }
			set
			{
				// One-character field. A longer value keeps only its first character, and an empty
				// value becomes a single space with AutoTrimFields off.
				if (value.Length > 1)
					_sex = value.Substring(0, 1);
				else
					_sex = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// HireDate - Hire_Date
		/// </summary>
		public string HireDate
		{
			get { return _hireDate; }
			set
			{
				if (value.Length > 8)
					_hireDate = value.Substring(0, 8);
				else
					_hireDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Filler2 - Filler2
		/// </summary>
		public string Filler2
		{
			get { return _filler2; }
			set
			{
				// Two-character field at 382. It is parsed and rebuilt like any other field, so
				// its content survives a round trip.
				if (value.Length > 2)
					_filler2 = value.Substring(0, 2);
				else
					_filler2 = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// ReviewDate - Review_Date
		/// </summary>
		public string ReviewDate
		{
			get { return _reviewDate; }
			set
			{
				if (value.Length > 8)
					_reviewDate = value.Substring(0, 8);
				else
					_reviewDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Filler3 - Filler3
		/// </summary>
		public string Filler3
		{
			get { return _filler3; }
			set
			{
				if (value.Length > 2)
					_filler3 = value.Substring(0, 2);
				else
					_filler3 = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// WorkStatus - Work_Status
		/// </summary>
		public string WorkStatus
		{
			get { return _workStatus; }
			set
			{
				if (value.Length > 1)
					_workStatus = value.Substring(0, 1);
				else
					_workStatus = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// HourlyRate - Hourly_Rate
		/// </summary>
		public string HourlyRate
		{
			get { return _hourlyRate; }
			set
			{
				// Stored as text, nine wide. A number is neither parsed nor right-aligned, so
				// "12.5" becomes "12.5" plus five spaces with AutoTrimFields off.
				if (value.Length > 9)
					_hourlyRate = value.Substring(0, 9);
				else
					_hourlyRate = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// WeeklySalary - Weekly_Salary
		/// </summary>
		public string WeeklySalary
		{
			get { return _weeklySalary; }
			set
			{
				if (value.Length > 9)
					_weeklySalary = value.Substring(0, 9);
				else
					_weeklySalary = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// HoursPerWeek - Hours_Per_Week
		/// </summary>
		public string HoursPerWeek
		{
			get { return _hoursPerWeek; }
			set
			{
				if (value.Length > 9)
					_hoursPerWeek = value.Substring(0, 9);
				else
					_hoursPerWeek = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// BackfilPayrollYN - Backfil_PayrollYN
		/// </summary>
		public string BackfilPayrollYN
		{
			get { return _backfilPayrollYN; }
			set
			{
				// One character. With AutoTrimFields on, a single space is trimmed to an empty
				// string, and the getter pads it back to one space when the record is built.
				if (value.Length > 1)
					_backfilPayrollYN = value.Substring(0, 1);
				else
					_backfilPayrollYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// MaritalStatus - Marital_Status
		/// </summary>
		public string MaritalStatus
		{
			get { return _maritalStatus; }
			set
			{
				if (value.Length > 1)
					_maritalStatus = value.Substring(0, 1);
				else
					_maritalStatus = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// NumberOfDependents - Number_Of_Dependents
		/// </summary>
		public string NumberOfDependents
		{
			get { return _numberOfDependents; }
			set
			{
				if (value.Length > 2)
					_numberOfDependents = value.Substring(0, 2);
				else
					_numberOfDependents = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Troop - Troop
		/// </summary>
		public string Troop
		{
			get { return _troop; }
			set
			{
				if (value.Length > 3)
					_troop = value.Substring(0, 3);
				else
					_troop = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Barracks - Barracks
		/// </summary>
		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
					_barracks = value.Substring(0, 3);
				else
					_barracks = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// Beeper - Beeper
		/// </summary>
		public string Beeper
		{
			get { return _beeper; }
			set
			{
				if (value.Length > 14)
					_beeper = value.Substring(0, 14);
				else
					_beeper = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// BeeperExtension - Beeper_Extension
		/// </summary>
		public string BeeperExtension
		{
			get { return _beeperExtension; }
			set
			{
				if (value.Length > 20)
					_beeperExtension = value.Substring(0, 20);
				else
					_beeperExtension = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// Division - Division
		/// </summary>
		public string Division
		{
			get { return _division; }
			set
			{
				// Two wide at 466, followed directly by SubDivision at 468.
				if (value.Length > 2)
					_division = value.Substring(0, 2);
				else
					_division = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// SubDivision - SubDivision
		/// </summary>
		public string SubDivision
		{
			get { return _subDivision; }
			set
			{
				if (value.Length > 2)
					_subDivision = value.Substring(0, 2);
				else
					_subDivision = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// SeparationDate - Separation_date
		/// </summary>
		public string SeparationDate
		{
			get { return _separationDate; }
			set
			{
				if (value.Length > 8)
					_separationDate = value.Substring(0, 8);
				else
					_separationDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// NotUsed - Spare2
		/// </summary>
		public string NotUsed
		{
			get { return _notUsed; }
			set
			{
				// Two-character field at 478, stored and rebuilt like the rest.
				if (value.Length > 2)
					_notUsed = value.Substring(0, 2);
				else
					_notUsed = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Seniority - Seniority
		/// </summary>
		public string Seniority
		{
			get { return _seniority; }
			set
			{
				if (value.Length > 2)
					_seniority = value.Substring(0, 2);
				else
					_seniority = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// Race - Race
		/// </summary>
		public string Race
		{
			get { return _race; }
			set
			{
				if (value.Length > 1)
					_race = value.Substring(0, 1);
				else
					_race = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// DefaultDayOn - Default_Day_On
		/// </summary>
		public string DefaultDayOn
		{
			get { return _defaultDayOn; }
			set
			{
				if (value.Length > 3)
					_defaultDayOn = value.Substring(0, 3);
				else
					_defaultDayOn = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// DefaultDayOff - Default_Day_About
		/// </summary>
		public string DefaultDayOff
		{
			get { return _defaultDayOff; }
			set
			{
				if (value.Length > 3)
					_defaultDayOff = value.Substring(0, 3);
				else
					_defaultDayOff = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// DefaultShift - Default_Shift
		/// </summary>
		public string DefaultShift
		{
			get { return _defaultShift; }
			set
			{
				if (value.Length > 1)
					_defaultShift = value.Substring(0, 1);
				else
					_defaultShift = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// DefaultPost - Default_Post
		/// </summary>
		public string DefaultPost
		{
			get { return _defaultPost; }
			set
			{
				if (value.Length > 6)
					_defaultPost = value.Substring(0, 6);
				else
					_defaultPost = GetAutoTrimmedField(value, 6);
			}
		}

		/// <summary>
		/// DefaultUnit - Default_Unit
		/// </summary>
		public string DefaultUnit
		{
			get { return _defaultUnit; }
			set
			{
				if (value.Length > 7)
					_defaultUnit = value.Substring(0, 7);
				else
					_defaultUnit = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// DefaultDuty - Default_duty
		/// </summary>
		public string DefaultDuty
		{
			get { return _defaultDuty; }
			set
			{
				if (value.Length > 2)
					_defaultDuty = value.Substring(0, 2);
				else
					_defaultDuty = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// DefaultStartTime - Default_start_time
		/// </summary>
		public string DefaultStartTime
		{
			get { return _defaultStartTime; }
			set
			{
				// Four characters: "08:00" is stored as "08:0", so only a four-character form is
				// kept whole.
				if (value.Length > 4)
					_defaultStartTime = value.Substring(0, 4);
				else
					_defaultStartTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// DefaultEndTime - Default_End_time
		/// </summary>
		public string DefaultEndTime
		{
			get { return _defaultEndTime; }
			set
			{
				if (value.Length > 4)
					_defaultEndTime = value.Substring(0, 4);
				else
					_defaultEndTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// MobileID - MobileId
		/// </summary>
		public string MobileID
		{
			get { return _mobileID; }
			set
			{
				// The second-widest field at 50 characters, matching tFieldLength(60) and the gap
				// between start positions 513 and 563.
				if (value.Length > 50)
					_mobileID = value.Substring(0, 50);
				else
					_mobileID = GetAutoTrimmedField(value, 50);
			}
		}

		/// <summary>
		/// ModifiedDate - Modified_date
		/// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				// Eight characters at 563, directly after the 50-wide MobileID.
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// ModifiedTime - Modified_time
		/// </summary>
		public string ModifiedTime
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
		/// ModifiedID - Modified_ID
		/// </summary>
		public string ModifiedID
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
		/// CellPhone - Cellphone
		/// </summary>
		public string CellPhone
		{
			get { return _cellPhone; }
			set
			{
				if (value.Length > 14)
					_cellPhone = value.Substring(0, 14);
				else
					_cellPhone = GetAutoTrimmedField(value, 14);
			}
		}

		/// <summary>
		/// EmailAddress - E-MailAddress
		/// </summary>
		public string EmailAddress
		{
			get { return _emailAddress; }
			set
			{
				// The widest field, 75 characters, spanning positions 596 to 670 of the record.
				if (value.Length > 75)
					_emailAddress = value.Substring(0, 75);
				else
					_emailAddress = GetAutoTrimmedField(value, 75);
			}
		}

		/// <summary>
		/// LogOnID - User Logon ID
		/// </summary>
		public string LogOnID
		{
			get { return _logOnID; }
			set
			{
				// Ten wide at 671, right after EmailAddress ends at 670.
				if (value.Length > 10)
					_logOnID = value.Substring(0, 10);
				else
					_logOnID = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// AllotType - Allot Type
		/// </summary>
		public string AllotType
		{
			get { return _allotType; }
			set
			{
				if (value.Length > 1)
					_allotType = value.Substring(0, 1);
				else
					_allotType = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// RankCode - Rank Code
		/// </summary>
		public string RankCode
		{
			get { return _rankCode; }
			set
			{
				if (value.Length > 10)
					_rankCode = value.Substring(0, 10);
				else
					_rankCode = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// Ethnicity - Ethnicity
		/// </summary>
		public string Ethnicity
		{
			get { return _ethnicity; }
			set
			{
				if (value.Length > 1)
					_ethnicity = value.Substring(0, 1);
				else
					_ethnicity = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// CreatedDate - Created_date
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
		/// CreatedTime - Created_time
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
		/// CreatedID - Created_ID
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
		/// CreatedInSystem - Created in system
		/// </summary>
		public string CreatedInSystem
		{
			get { return _createdInSystem; }
			set
			{
				// Three characters at 712.
				if (value.Length > 3)
					_createdInSystem = value.Substring(0, 3);
				else
					_createdInSystem = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// SecondHourlyRate - Second hourly rate
		/// </summary>
		public string SecondHourlyRate
		{
			get { return _secondHourlyRate; }
			set
			{
				if (value.Length > 9)
					_secondHourlyRate = value.Substring(0, 9);
				else
					_secondHourlyRate = GetAutoTrimmedField(value, 9);
			}
		}

		/// <summary>
		/// StreetPreDir - Street Pre-Direction
		/// </summary>
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				// Two wide at 724; StreetPostDir follows at 726 with the same width.
				if (value.Length > 2)
					_streetPreDir = value.Substring(0, 2);
				else
					_streetPreDir = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// StreetPostDir - Street Post-Direction
		/// </summary>
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2)
					_streetPostDir = value.Substring(0, 2);
				else
					_streetPostDir = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// EmailUserID - Email Username
		/// </summary>
		public string EmailUserID
		{
			get { return _emailUserID; }
			set
			{
				// 40 wide, starting at 728; it is the last field before Filler.
				if (value.Length > 40)
					_emailUserID = value.Substring(0, 40);
				else
					_emailUserID = GetAutoTrimmedField(value, 40);
			}
		}

		/// <summary>
		/// Filler - Filler
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				// The last field; its 3 characters end the record at index 770, the final index of
				// a 771-character buffer.
				if (value.Length > 3)
					_filler = value.Substring(0, 3);
				else
					_filler = GetAutoTrimmedField(value, 3);
			}
		}
		
		/// <summary>
		/// The Constructors for this record.
		/// </summary>
		public FFCodes() {}

		/// <summary>
		/// Suppress Finalization so it's not added to queue.
		/// </summary>
		public void Dispose()
		{
			// Runs the shared disposal routine, then tells the garbage collector not to run a
			// finalizer for this object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// The method to Dispose of the object.
		/// </summary>
		/// <param name="disposing">If <c>true</c> the object is being explicitly disposed, otherwise
		/// it is being implicitly disposed (non-user) or in a finalizer (non-deterministic).</param>
		private void Dispose(bool disposing)
		{
			// Only sets the flag; a second call finds it already set and does nothing.
			if (_disposed == false)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// This method returns the specific Fieldname given the FieldNumber.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			// Maps a field number to the property name used by tFieldByName. The tRecBuffer loops
			// call it for every field.
			switch (fieldNumber)
			{
				case 0:
					return "ID";
				case 1:
					return "TownID";
				case 2:
					return "BadgeNumber";
				case 3:
					return "Jurisdiction";
				case 4:
					return "Rank";
				case 5:
					return "LastName";
				case 6:
					return "FirstName";
				case 7:
					return "MiddleName";
				case 8:
					return "NameSuf";
				case 9:
					return "StreetNum";
				case 10:
					return "StreetName";
				case 11:
					return "StreetSuf";
				case 12:
					return "StreetApt";
				case 13:
					return "Jur";
				case 14:
					return "City";
				case 15:
					return "State";
				case 16:
					return "Zip";
				case 17:
					return "HomePhone";
				case 18:
					return "WorkPhone";
				case 19:
					return "Extension";
				case 20:
					return "BloodType";
				case 21:
					return "Alergies";
				case 22:
					return "Religion";
				case 23:
					return "Emergency1";
				case 24:
					return "Phone1";
				case 25:
					return "Emergency2";
				case 26:
					return "Phone2";
				case 27:
					return "SSN";
				case 28:
					return "DOB";
				case 29:
					return "DefaultDaysInPattern";
				case 30:
					return "Sex";
				case 31:
					return "HireDate";
				case 32:
					return "Filler2";
				case 33:
					return "ReviewDate";
				case 34:
					return "Filler3";
				case 35:
					return "WorkStatus";
				case 36:
					return "HourlyRate";
				case 37:
					return "WeeklySalary";
				case 38:
					return "HoursPerWeek";
				case 39:
					return "BackfilPayrollYN";
				case 40:
					return "MaritalStatus";
				case 41:
					return "NumberOfDependents";
				case 42:
					return "Troop";
				case 43:
					return "Barracks";
				case 44:
					return "Beeper";
				case 45:
					return "BeeperExtension";
				case 46:
					return "Division";
				case 47:
					return "SubDivision";
				case 48:
					return "SeparationDate";
				case 49:
					return "NotUsed";
				case 50:
					return "Seniority";
				case 51:
					return "Race";
				case 52:
					return "DefaultDayOn";
				case 53:
					return "DefaultDayOff";
				case 54:
					return "DefaultShift";
				case 55:
					return "DefaultPost";
				case 56:
					return "DefaultUnit";
				case 57:
					return "DefaultDuty";
				case 58:
					return "DefaultStartTime";
				case 59:
					return "DefaultEndTime";
				case 60:
					return "MobileID";
				case 61:
					return "ModifiedDate";
				case 62:
					return "ModifiedTime";
				case 63:
					return "ModifiedID";
				case 64:
					return "CellPhone";
				case 65:
					return "EmailAddress";
				case 66:
					return "LogOnID";
				case 67:
					return "AllotType";
				case 68:
					return "RankCode";
				case 69:
					return "Ethnicity";
				case 70:
					return "CreatedDate";
				case 71:
					return "CreatedTime";
				case 72:
					return "CreatedID";
				case 73:
					return "CreatedInSystem";
				case 74:
					return "SecondHourlyRate";
				case 75:
					return "StreetPreDir";
				case 76:
					return "StreetPostDir";
				case 77:
					return "EmailUserID";
				case 78:
					return "Filler";
				default:
					// Any number outside 0 to 78, including -1 from tFieldByName, gets an empty
					// name.
					return "";
			}
		}

		/// <summary>
		/// This method returns the field number of a field given the field name.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// The inverse of tFieldName. Matching is exact and case-sensitive, and an unknown or
			// null name returns -1. Passing that -1 on to the other lookups gives an empty name or
			// value, a width and start of 0, and no change on set.
			switch (fieldName)
			{
				case "ID":
					return 0;
				case "TownID":
					return 1;
				case "BadgeNumber":
					return 2;
				case "Jurisdiction":
					return 3;
				case "Rank":
					return 4;
				case "LastName":
					return 5;
				case "FirstName":
					return 6;
				case "MiddleName":
					return 7;
				case "NameSuf":
					return 8;
				case "StreetNum":
					return 9;
				case "StreetName":
					return 10;
				case "StreetSuf":
					return 11;
				case "StreetApt":
					return 12;
				case "Jur":
					return 13;
				case "City":
					return 14;
				case "State":
					return 15;
				case "Zip":
					return 16;
				case "HomePhone":
					return 17;
				case "WorkPhone":
					return 18;
				case "Extension":
					return 19;
				case "BloodType":
					return 20;
				case "Alergies":
					return 21;
				case "Religion":
					return 22;
				case "Emergency1":
					return 23;
				case "Phone1":
					return 24;
				case "Emergency2":
					return 25;
				case "Phone2":
					return 26;
				case "SSN":
					return 27;
				case "DOB":
					return 28;
				case "DefaultDaysInPattern":
					return 29;
				case "Sex":
					return 30;
				case "HireDate":
					return 31;
				case "Filler2":
					return 32;
				case "ReviewDate":
					return 33;
				case "Filler3":
					return 34;
				case "WorkStatus":
					return 35;
				case "HourlyRate":
					return 36;
				case "WeeklySalary":
					return 37;
				case "HoursPerWeek":
					return 38;
				case "BackfilPayrollYN":
					return 39;
				case "MaritalStatus":
					return 40;
				case "NumberOfDependents":
					return 41;
				case "Troop":
					return 42;
				case "Barracks":
					return 43;
				case "Beeper":
					return 44;
				case "BeeperExtension":
					return 45;
				case "Division":
					return 46;
				case "SubDivision":
					return 47;
				case "SeparationDate":
					return 48;
				case "NotUsed":
					return 49;
				case "Seniority":
					return 50;
				case "Race":
					return 51;
				case "DefaultDayOn":
					return 52;
				case "DefaultDayOff":
					return 53;
				case "DefaultShift":
					return 54;
				case "DefaultPost":
					return 55;
				case "DefaultUnit":
					return 56;
				case "DefaultDuty":
					return 57;
				case "DefaultStartTime":
					return 58;
				case "DefaultEndTime":
					return 59;
				case "MobileID":
					return 60;
				case "ModifiedDate":
					return 61;
				case "ModifiedTime":
					return 62;
				case "ModifiedID":
					return 63;
				case "CellPhone":
					return 64;
				case "EmailAddress":
					return 65;
				case "LogOnID":
					return 66;
				case "AllotType":
					return 67;
				case "RankCode":
					return 68;
				case "Ethnicity":
					return 69;
				case "CreatedDate":
					return 70;
				case "CreatedTime":
					return 71;
				case "CreatedID":
					return 72;
				case "CreatedInSystem":
					return 73;
				case "SecondHourlyRate":
					return 74;
				case "StreetPreDir":
					return 75;
				case "StreetPostDir":
					return 76;
				case "EmailUserID":
					return 77;
				case "Filler":
					return 78;
				default:
					// -1 signals that no field has this name.
					return -1;
			}
		}

		/// <summary>
		/// This method returns the start position (in the fixed record) of this field.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets: each is the previous start plus the previous width. For example,
			// Rank starts at 30 because Jurisdiction starts at 27 and is 3 wide. Building and
			// splitting do not read this table; they accumulate widths, so this table must be kept
			// in step with tFieldLength by hand.
			switch (fieldNumber)
			{
				case 0:
					// Field 0 begins at index 0, which GetField reaches with its cursor at 1.
					return 0;
				case 1:
					return 7;
				case 2:
					return 17;
				case 3:
					return 27;
				case 4:
					return 30;
				case 5:
					return 55;
				case 6:
					return 75;
				case 7:
					return 89;
				case 8:
					return 103;
				case 9:
					return 108;
				case 10:
					return 114;
				case 11:
					return 139;
				case 12:
					return 144;
				case 13:
					return 149;
				case 14:
					return 152;
				case 15:
					return 177;
				case 16:
					return 179;
				case 17:
					return 189;
				case 18:
					return 203;
				case 19:
					return 217;
				case 20:
					return 223;
				case 21:
					return 226;
				case 22:
					return 251;
				case 23:
					return 276;
				case 24:
					return 301;
				case 25:
					return 315;
				case 26:
					return 340;
				case 27:
					return 354;
				case 28:
					return 363;
				case 29:
					return 371;
				case 30:
					return 373;
				case 31:
					return 374;
				case 32:
					return 382;
				case 33:
					return 384;
				case 34:
					return 392;
				case 35:
					return 394;
				case 36:
					return 395;
				case 37:
					return 404;
				case 38:
					return 413;
				case 39:
					return 422;
				case 40:
					return 423;
				case 41:
					return 424;
				case 42:
					return 426;
				case 43:
					return 429;
				case 44:
					return 432;
				case 45:
					return 446;
				case 46:
					return 466;
				case 47:
					return 468;
				case 48:
					return 470;
				case 49:
					return 478;
				case 50:
					return 480;
				case 51:
					return 482;
				case 52:
					return 483;
				case 53:
					return 486;
				case 54:
					return 489;
				case 55:
					return 490;
				case 56:
					return 496;
				case 57:
					return 503;
				case 58:
					return 505;
				case 59:
					return 509;
				case 60:
					return 513;
				case 61:
					return 563;
				case 62:
					return 571;
				case 63:
					return 575;
				case 64:
					return 582;
				case 65:
					return 596;
				case 66:
					return 671;
				case 67:
					return 681;
				case 68:
					return 682;
				case 69:
					return 692;
				case 70:
					return 693;
				case 71:
					return 701;
				case 72:
					return 705;
				case 73:
					return 712;
				case 74:
					return 715;
				case 75:
					return 724;
				case 76:
					return 726;
				case 77:
					return 728;
				case 78:
					// 768 + 3 = 771, the fixed record length.
					return 768;
				default:
					// 0 is also field 0's real start, so this value alone cannot tell an unknown
					// number apart from ID.
					return 0;
			}
		}

		/// <summary>
		/// This method returns the length of this field in the fixed record.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// Widths used by both building and splitting. Each must equal the limit in the
			// matching property setter. A larger setter limit would let the getter's PadRight
			// leave a value longer than its slot and shift every later field; a smaller one would
			// cut parsed values.
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 10;
				case 2:
					return 10;
				case 3:
					return 3;
				case 4:
					return 25;
				case 5:
					return 20;
				case 6:
					return 14;
				case 7:
					return 14;
				case 8:
					return 5;
				case 9:
					return 6;
				case 10:
					return 25;
				case 11:
					return 5;
				case 12:
					return 5;
				case 13:
					return 3;
				case 14:
					return 25;
				case 15:
					return 2;
				case 16:
					return 10;
				case 17:
					return 14;
				case 18:
					return 14;
				case 19:
					return 6;
				case 20:
					return 3;
				case 21:
					return 25;
				case 22:
					return 25;
				case 23:
					return 25;
				case 24:
					return 14;
				case 25:
					return 25;
				case 26:
					return 14;
				case 27:
					return 9;
				case 28:
					return 8;
				case 29:
					return 2;
				case 30:
					return 1;
				case 31:
					return 8;
				case 32:
					return 2;
				case 33:
					return 8;
				case 34:
					return 2;
				case 35:
					return 1;
				case 36:
					return 9;
				case 37:
					return 9;
				case 38:
					return 9;
				case 39:
					return 1;
				case 40:
					return 1;
				case 41:
					return 2;
				case 42:
					return 3;
				case 43:
					return 3;
				case 44:
					return 14;
				case 45:
					return 20;
				case 46:
					return 2;
				case 47:
					return 2;
				case 48:
					return 8;
				case 49:
					return 2;
				case 50:
					return 2;
				case 51:
					return 1;
				case 52:
					return 3;
				case 53:
					return 3;
				case 54:
					return 1;
				case 55:
					return 6;
				case 56:
					return 7;
				case 57:
					return 2;
				case 58:
					return 4;
				case 59:
					return 4;
				case 60:
					return 50;
				case 61:
					return 8;
				case 62:
					return 4;
				case 63:
					return 7;
				case 64:
					return 14;
				case 65:
					return 75;
				case 66:
					return 10;
				case 67:
					return 1;
				case 68:
					return 10;
				case 69:
					return 1;
				case 70:
					return 8;
				case 71:
					return 4;
				case 72:
					return 7;
				case 73:
					return 3;
				case 74:
					return 9;
				case 75:
					return 2;
				case 76:
					return 2;
				case 77:
					return 40;
				case 78:
					return 3;
				default:
					// Unknown numbers get width 0, which GetField treats as a request for the rest
					// of the string.
					return 0;
			}
		}

		/// <summary>
		/// This method returns the specific Fields value given the Fields Number.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Reads through the property, so the result is the padded or trimmed form the setter
			// kept.
			switch (fieldNumber)
			{
				case 0:
					return this.ID;
				case 1:
					return this.TownID;
				case 2:
					return this.BadgeNumber;
				case 3:
					return this.Jurisdiction;
				case 4:
					return this.Rank;
				case 5:
					return this.LastName;
				case 6:
					return this.FirstName;
				case 7:
					return this.MiddleName;
				case 8:
					return this.NameSuf;
				case 9:
					return this.StreetNum;
				case 10:
					return this.StreetName;
				case 11:
					return this.StreetSuf;
				case 12:
					return this.StreetApt;
				case 13:
					return this.Jur;
				case 14:
					return this.City;
				case 15:
					return this.State;
				case 16:
					return this.Zip;
				case 17:
					return this.HomePhone;
				case 18:
					return this.WorkPhone;
				case 19:
					return this.Extension;
				case 20:
					return this.BloodType;
				case 21:
					return this.Alergies;
				case 22:
					return this.Religion;
				case 23:
					return this.Emergency1;
				case 24:
					return this.Phone1;
				case 25:
					return this.Emergency2;
				case 26:
					return this.Phone2;
				case 27:
					return this.SSN;
				case 28:
					return this.DOB;
				case 29:
					return this.DefaultDaysInPattern;
				case 30:
					return this.Sex;
				case 31:
					return this.HireDate;
				case 32:
					return this.Filler2;
				case 33:
					return this.ReviewDate;
				case 34:
					return this.Filler3;
				case 35:
					return this.WorkStatus;
				case 36:
					return this.HourlyRate;
				case 37:
					return this.WeeklySalary;
				case 38:
					return this.HoursPerWeek;
				case 39:
					return this.BackfilPayrollYN;
				case 40:
					return this.MaritalStatus;
				case 41:
					return this.NumberOfDependents;
				case 42:
					return this.Troop;
				case 43:
					return this.Barracks;
				case 44:
					return this.Beeper;
				case 45:
					return this.BeeperExtension;
				case 46:
					return this.Division;
				case 47:
					return this.SubDivision;
				case 48:
					return this.SeparationDate;
				case 49:
					return this.NotUsed;
				case 50:
					return this.Seniority;
				case 51:
					return this.Race;
				case 52:
					return this.DefaultDayOn;
				case 53:
					return this.DefaultDayOff;
				case 54:
					return this.DefaultShift;
				case 55:
					return this.DefaultPost;
				case 56:
					return this.DefaultUnit;
				case 57:
					return this.DefaultDuty;
				case 58:
					return this.DefaultStartTime;
				case 59:
					return this.DefaultEndTime;
				case 60:
					return this.MobileID;
				case 61:
					return this.ModifiedDate;
				case 62:
					return this.ModifiedTime;
				case 63:
					return this.ModifiedID;
				case 64:
					return this.CellPhone;
				case 65:
					return this.EmailAddress;
				case 66:
					return this.LogOnID;
				case 67:
					return this.AllotType;
				case 68:
					return this.RankCode;
				case 69:
					return this.Ethnicity;
				case 70:
					return this.CreatedDate;
				case 71:
					return this.CreatedTime;
				case 72:
					return this.CreatedID;
				case 73:
					return this.CreatedInSystem;
				case 74:
					return this.SecondHourlyRate;
				case 75:
					return this.StreetPreDir;
				case 76:
					return this.StreetPostDir;
				case 77:
					return this.EmailUserID;
				case 78:
					return this.Filler;
				default:
					// Unknown numbers give an empty value.
					return "";
			}
		}

		/// <summary>
		/// This method sets the field value given the field number and the associated value.
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the property, so truncation and padding apply. A number outside 0 to
			// 78 matches no case and changes nothing.
			switch (fieldNumber)
			{
				case 0:
					this.ID = fieldValue;
					break;
				case 1:
					this.TownID = fieldValue;
					break;
				case 2:
					this.BadgeNumber = fieldValue;
					break;
				case 3:
					this.Jurisdiction = fieldValue;
					break;
				case 4:
					this.Rank = fieldValue;
					break;
				case 5:
					this.LastName = fieldValue;
					break;
				case 6:
					this.FirstName = fieldValue;
					break;
				case 7:
					this.MiddleName = fieldValue;
					break;
				case 8:
					this.NameSuf = fieldValue;
					break;
				case 9:
					this.StreetNum = fieldValue;
					break;
				case 10:
					this.StreetName = fieldValue;
					break;
				case 11:
					this.StreetSuf = fieldValue;
					break;
				case 12:
					this.StreetApt = fieldValue;
					break;
				case 13:
					this.Jur = fieldValue;
					break;
				case 14:
					this.City = fieldValue;
					break;
				case 15:
					this.State = fieldValue;
					break;
				case 16:
					this.Zip = fieldValue;
					break;
				case 17:
					this.HomePhone = fieldValue;
					break;
				case 18:
					this.WorkPhone = fieldValue;
					break;
				case 19:
					this.Extension = fieldValue;
					break;
				case 20:
					this.BloodType = fieldValue;
					break;
				case 21:
					this.Alergies = fieldValue;
					break;
				case 22:
					this.Religion = fieldValue;
					break;
				case 23:
					this.Emergency1 = fieldValue;
					break;
				case 24:
					this.Phone1 = fieldValue;
					break;
				case 25:
					this.Emergency2 = fieldValue;
					break;
				case 26:
					this.Phone2 = fieldValue;
					break;
				case 27:
					this.SSN = fieldValue;
					break;
				case 28:
					this.DOB = fieldValue;
					break;
				case 29:
					this.DefaultDaysInPattern = fieldValue;
					break;
				case 30:
					this.Sex = fieldValue;
					break;
				case 31:
					this.HireDate = fieldValue;
					break;
				case 32:
					this.Filler2 = fieldValue;
					break;
				case 33:
					this.ReviewDate = fieldValue;
					break;
				case 34:
					this.Filler3 = fieldValue;
					break;
				case 35:
					this.WorkStatus = fieldValue;
					break;
				case 36:
					this.HourlyRate = fieldValue;
					break;
				case 37:
					this.WeeklySalary = fieldValue;
					break;
				case 38:
					this.HoursPerWeek = fieldValue;
					break;
				case 39:
					this.BackfilPayrollYN = fieldValue;
					break;
				case 40:
					this.MaritalStatus = fieldValue;
					break;
				case 41:
					this.NumberOfDependents = fieldValue;
					break;
				case 42:
					this.Troop = fieldValue;
					break;
				case 43:
					this.Barracks = fieldValue;
					break;
				case 44:
					this.Beeper = fieldValue;
					break;
				case 45:
					this.BeeperExtension = fieldValue;
					break;
				case 46:
					this.Division = fieldValue;
					break;
				case 47:
					this.SubDivision = fieldValue;
					break;
				case 48:
					this.SeparationDate = fieldValue;
					break;
				case 49:
					this.NotUsed = fieldValue;
					break;
				case 50:
					this.Seniority = fieldValue;
					break;
				case 51:
					this.Race = fieldValue;
					break;
				case 52:
					this.DefaultDayOn = fieldValue;
					break;
				case 53:
					this.DefaultDayOff = fieldValue;
					break;
				case 54:
					this.DefaultShift = fieldValue;
					break;
				case 55:
					this.DefaultPost = fieldValue;
					break;
				case 56:
					this.DefaultUnit = fieldValue;
					break;
				case 57:
					this.DefaultDuty = fieldValue;
					break;
				case 58:
					this.DefaultStartTime = fieldValue;
					break;
				case 59:
					this.DefaultEndTime = fieldValue;
					break;
				case 60:
					this.MobileID = fieldValue;
					break;
				case 61:
					this.ModifiedDate = fieldValue;
					break;
				case 62:
					this.ModifiedTime = fieldValue;
					break;
				case 63:
					this.ModifiedID = fieldValue;
					break;
				case 64:
					this.CellPhone = fieldValue;
					break;
				case 65:
					this.EmailAddress = fieldValue;
					break;
				case 66:
					this.LogOnID = fieldValue;
					break;
				case 67:
					this.AllotType = fieldValue;
					break;
				case 68:
					this.RankCode = fieldValue;
					break;
				case 69:
					this.Ethnicity = fieldValue;
					break;
				case 70:
					this.CreatedDate = fieldValue;
					break;
				case 71:
					this.CreatedTime = fieldValue;
					break;
				case 72:
					this.CreatedID = fieldValue;
					break;
				case 73:
					this.CreatedInSystem = fieldValue;
					break;
				case 74:
					this.SecondHourlyRate = fieldValue;
					break;
				case 75:
					this.StreetPreDir = fieldValue;
					break;
				case 76:
					this.StreetPostDir = fieldValue;
					break;
				case 77:
					this.EmailUserID = fieldValue;
					break;
				case 78:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// This method clears the fields in the record.
		/// </summary>
		public void tClearRec()
		{
			// Passes an empty string to every field. With AutoTrimFields off, each field becomes
			// spaces of its width (State becomes two spaces); with it on, each becomes empty.
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// This method initializes a record from another CAD record.
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj)
		{
			// Any exception raised while copying leaves this record cleared instead of
			// propagating.
			try
			{
				// A null source clears the record.
				if (sourceRecObj != null)
				{
					// Only short type names are compared, so the namespace is not checked. A
					// different type with the same name reaches the reflection call below, and if
					// that call fails the catch clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Reads the source's tRecBuffer through reflection, which builds its
						// 771-character string, then parses that string here. The copy is stored
						// under this object's AutoTrimFields flag, not the source's.
						tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A source of another type clears the record.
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
				// Setting tRecBuffer to an empty string makes the first slice fail, so every field
				// receives an empty string.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// This method returns the fieldValue trimmed on the right or padded with spaces on the right depending upon flag.
		/// </summary>
		/// <param name="fieldValue"></param>
		/// <param name="fieldLength"></param>
		/// <returns></returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// TrimEnd removes only trailing whitespace, so with the flag on a value keeps its
			// leading spaces. With the flag off, a short value is padded to the
			// field's width. For example, an empty State becomes two spaces and "AB" for ID
			// becomes "AB" followed by five spaces.
			return (_autoTrimFields) ? fieldValue.TrimEnd() : fieldValue.PadRight(fieldLength);
		}
		
		/// <summary>
		/// This method prepairs the StringBuilder variable for buil;ding the
		/// record since the record is allocated.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Clears the accumulated text so the next build starts from nothing.
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// This method allows the class to add fields to the record.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="fieldLength"></param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the piece to that width before appending. Zero or -1 appends
			// it as is, which is how the tRecBuffer getter calls it after doing its own padding.
			// PadRight never shortens, so a longer piece is appended whole.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}
		
		/// <summary>
		/// This method prepairs the field extraction buffer for parsing since it is given a
		/// union/all record to parse.
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(string entireRecord)
		{
			// Keeps the string for GetField to slice. Setting the cursor to 1 makes the next slice
			// start at index 0.
			_recordToSplit  = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// This method parses the extraction buffer and extracts the next field.
		/// </summary>
		/// <param name="fieldLength"></param>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			// Stays empty when the cursor is already exhausted, so calls past the end return an
			// empty string.
			string extractedField = string.Empty;
			
			try
			{
				// A cursor of -1 means the string was used up or a slice failed.
				if (_nextStartField > 0 )
				{
					if (fieldLength > 0)
					{
						// Converts the one-based cursor to a zero-based index. Substring throws
						// when the slice would run past the end. For a 700-character input, fields
						// 0 to 69 fit, but field 70 (start 693, width 8) needs characters up to
						// index 700, so it and every later field come back empty.
						extractedField   = _recordToSplit.Substring((_nextStartField-1), fieldLength);
						// Moves past the slice; after field 0 the cursor is 8.
						_nextStartField += fieldLength;
						// Once the cursor passes the end, later calls return empty strings. With a
						// 768-character input, field 77 ends exactly at the last character, the
						// cursor becomes 769, and Filler gets an empty string.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// A zero or negative length takes everything from the cursor to the end
						// and exhausts the cursor.
						extractedField  = _recordToSplit.Substring((_nextStartField-1));
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any slicing failure, including one caused by a null input, stops all further
				// extraction.
				_nextStartField = -1;
				return string.Empty;
			}
			return extractedField;
		}
		
		/// <summary>
		/// This method forms the whole record based on the
		/// current state of the field values in the object.
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			// Holds the result, which is never shorter than smallestLength when that is positive.
			string octetString = string.Empty;
			
			// Shorter builds are padded; longer ones are returned whole and never cut back.
			if (_recordToBuild.Length < smallestLength)
			{
				// PadRight to smallestLength gives exactly that length, so the Substring that
				// follows returns it unchanged. For example, a 700-character build gains 71
				// trailing spaces.
				if (smallestLength > 0)
					octetString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					octetString = _recordToBuild;
			}
			else
			{
				// Already at least the fixed length, so it is returned as built.
				octetString = _recordToBuild;
			}
			
			return octetString;
		}
	}
}
