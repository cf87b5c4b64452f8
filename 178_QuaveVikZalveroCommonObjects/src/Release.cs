/*
 * Holds one release record as 58 string fields and converts it to and from a fixed-width text
 * record of 574 characters. Each property setter cuts its value to the field's width, then either
 * trims it or pads it with spaces, depending on AutoTrimFields. The tRecBuffer getter walks field
 * numbers 0 to 57 through the name, width and value tables and joins each value padded to its
 * width. The tRecBuffer setter splits an incoming string in the same order and passes each slice
 * back through the property setters. Cloning, clearing and switching the trim mode all route
 * values through these same setters, so every stored value follows the current mode.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Serializable applies to every instance field, including the scratch fields used while a
	/// record is being built or split.
	/// </summary>
	[Serializable()]
	public class Release : IDisposable, IZalveroCommonObject
	{
		#region ' ---- Auto Trim Fields'
		/// <summary>
		/// Defaults to false, so values assigned through the setters are stored padded to full
		/// width until auto-trim is switched on.
		/// </summary>
		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag has to change before the buffer round trip below. Reading tRecBuffer
				// builds the record from the current values, and writing it back runs every setter
				// again under the new mode. For example, switching on turns a stored Troop of "7
				// " into "7", and switching off pads it back to "7  ". If the flag changed
				// afterwards, the setters would reapply the old mode.
				_autoTrimFields = value;
				//---Need to refresh tRecBuffer -- Point record to currently loaded record
				//
				tRecBuffer = this.tRecBuffer;
			}
		}
		#endregion

		#region ' ---- Auto Generated Object Control Needs'
		
		/// <summary>
		/// Equals the last field's offset 508 plus its width 66, which is also the sum of all 58
		/// widths. GetRecord pads any shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 574;  //---574 needed to accomodate position 1 to 0
		/// <summary>
		/// Must equal the number of entries in each lookup table, field numbers 0 through 57.
		/// tRecBuffer and tClearRec loop from 0 to this value minus one, so a smaller count would
		/// leave the trailing fields out of the record and out of clearing.
		/// </summary>
		private int _fieldCount = 58;
		
		#region ' ---- IDispose Implementation'
		
		/// <summary>
		/// Set by the first Dispose call. Nothing else in the class reads it.
		/// </summary>
		private bool _disposed;
		
		/// <summary>
		/// Disposing only marks the object. No value is released or reset, so the record stays
		/// readable afterwards, and repeated calls change nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The disposing argument is not consulted. The first call sets the flag, and later calls
		/// find it already set.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		
		#endregion
		#endregion

		#region ' ---- Constructor'
		
		/// <summary>
		/// Nothing is initialised here. Every backing field starts as an empty string, not padded,
		/// even with AutoTrimFields false, and only becomes padded once something is assigned to
		/// it.
		/// </summary>
		public Release()
		{
		}
		
		#endregion

		#region ' ---- Field Definition'
		
		/// <summary>
		/// Each backing field holds one record value, already limited to its width by the matching
		/// property. The order of these fields does not matter: record order comes only from the
		/// field-number tables below.
		/// </summary>
		private string _jailNum = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _modifiedID = string.Empty;
		private string _yearSentance = string.Empty;
		private string _daySentance = string.Empty;
		private string _goodDayCredits = string.Empty;
		private string _maxReleaseDate = string.Empty;
		private string _projectedReleaseDate = string.Empty;
		private string _parolEligibleDate = string.Empty;
		private string _earlyReleaseEligibleDate = string.Empty;
		private string _paroleGrantedDate = string.Empty;
		private string _paroleEndDate = string.Empty;
		private string _nextParoleHearingDate = string.Empty;
		private string _parolTerms = string.Empty;
		private string _parolOfficer = string.Empty;
		private string _comments = string.Empty;
		private string _allDaysMustBe24HoursYN = string.Empty;
		private string _lifeSentanceYN = string.Empty;
		private string _notEligileForParoleYN = string.Empty;
		private string _workReleaseYN = string.Empty;
		private string _tempCustodyYN = string.Empty;
		private string _trusteeAllowedToLeaveYN = string.Empty;
		private string _ankleBraceletYN = string.Empty;
		private string _prisonAssignedHousingYN = string.Empty;
		private string _monOutDoors = string.Empty;
		private string _monInDoors = string.Empty;
		private string _tueOutDoors = string.Empty;
		private string _tueInDoors = string.Empty;
		private string _wedOutDoors = string.Empty;
		private string _wedInDoors = string.Empty;
		private string _thuOutDoors = string.Empty;
		private string _thuInDoors = string.Empty;
		private string _friOutDoors = string.Empty;
		private string _friInDoors = string.Empty;
		private string _satOutDoors = string.Empty;
		private string _satInDoors = string.Empty;
		private string _sunOutDoors = string.Empty;
		private string _sunInDoors = string.Empty;
		private string _activeWorkReleaseY = string.Empty;
		private string _activeTempCustodyY = string.Empty;
		private string _activeTrusteeAllowedToLeaveY = string.Empty;
		private string _activeAnkleBraceletY = string.Empty;
		private string _activePrisonAssignedHousingY = string.Empty;
		private string _workLocation = string.Empty;
		private string _workPhone = string.Empty;
		private string _housingLocation = string.Empty;
		private string _sentenceStartDate = string.Empty;
		private string _sentenceStartTime = string.Empty;
		private string _preTrialCredits = string.Empty;
		private string _penaltyDays = string.Empty;
		private string _monthSentence = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region ' ---- Field Properties'
		
		/// <summary>
		/// Field 0, 20 characters at offset 0. A value longer than 20 keeps its first 20 characters
		/// untrimmed, even in auto-trim mode. A shorter value goes through GetAutoTrimmedField: "
		/// A12 " becomes "A12" with auto-trim, and otherwise is padded to 20 characters with its
		/// leading spaces kept. A null value throws on value.Length, here and in every property
		/// below.
		/// </summary>
		public string JailNum
		{
			 get
			 {
			 	return this._jailNum;
			 }
			 set
			 {
				 // This limit must match tFieldLength(0). A setter that kept more characters than
				 // the table width would lengthen the built record and shift every later field,
				 // because padding never truncates.
				 if (value.Length > 20)
				 {
					this._jailNum = value.Substring(0, 20);
				 }
				 else
				 {
					 this._jailNum = this.GetAutoTrimmedField(value, 20);
				 }
			}
		}
		
		/// <summary>
		/// Field 1, 3 characters at offset 20. A 4-character value "AB C" is cut to "AB " and keeps
		/// its trailing space even in auto-trim mode, because the truncation branch skips the trim.
		/// </summary>
		public string Troop
		{
			 get
			 {
			 	return this._troop;
			 }
			 set
			 {
				 if (value.Length > 3)
				 {
					this._troop = value.Substring(0, 3);
				 }
				 else
				 {
					 this._troop = this.GetAutoTrimmedField(value, 3);
				 }
			}
		}
		
		/// <summary>
		/// Field 2, 3 characters at offset 23.
		/// </summary>
		public string Barracks
		{
			 get
			 {
			 	return this._barracks;
			 }
			 set
			 {
				 if (value.Length > 3)
				 {
					this._barracks = value.Substring(0, 3);
				 }
				 else
				 {
					 this._barracks = this.GetAutoTrimmedField(value, 3);
				 }
			}
		}
		
		/// <summary>
		/// Field 3, 7 characters at offset 26. It sits near the start of the layout, not beside
		/// ModifiedDate and ModifiedTime at the end.
		/// </summary>
		public string ModifiedID
		{
			 get
			 {
			 	return this._modifiedID;
			 }
			 set
			 {
				 if (value.Length > 7)
				 {
					this._modifiedID = value.Substring(0, 7);
				 }
				 else
				 {
					 this._modifiedID = this.GetAutoTrimmedField(value, 7);
				 }
			}
		}
		
		/// <summary>
		/// Field 4, 3 characters at offset 33.
		/// </summary>
		public string YearSentance
		{
			 get
			 {
			 	return this._yearSentance;
			 }
			 set
			 {
				 if (value.Length > 3)
				 {
					this._yearSentance = value.Substring(0, 3);
				 }
				 else
				 {
					 this._yearSentance = this.GetAutoTrimmedField(value, 3);
				 }
			}
		}
		
		/// <summary>
		/// Field 5, 3 characters at offset 36.
		/// </summary>
		public string DaySentance
		{
			 get
			 {
			 	return this._daySentance;
			 }
			 set
			 {
				 if (value.Length > 3)
				 {
					this._daySentance = value.Substring(0, 3);
				 }
				 else
				 {
					 this._daySentance = this.GetAutoTrimmedField(value, 3);
				 }
			}
		}
		
		/// <summary>
		/// Field 6, 4 characters at offset 39.
		/// </summary>
		public string GoodDayCredits
		{
			 get
			 {
			 	return this._goodDayCredits;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._goodDayCredits = value.Substring(0, 4);
				 }
				 else
				 {
					 this._goodDayCredits = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 7, the first of seven consecutive 8-character fields. Together they cover offsets
		/// 43 through 98.
		/// </summary>
		public string MaxReleaseDate
		{
			 get
			 {
			 	return this._maxReleaseDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._maxReleaseDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._maxReleaseDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 8, 8 characters at offset 51.
		/// </summary>
		public string ProjectedReleaseDate
		{
			 get
			 {
			 	return this._projectedReleaseDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._projectedReleaseDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._projectedReleaseDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 9, 8 characters at offset 59.
		/// </summary>
		public string ParolEligibleDate
		{
			 get
			 {
			 	return this._parolEligibleDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._parolEligibleDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._parolEligibleDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 10, 8 characters at offset 67.
		/// </summary>
		public string EarlyReleaseEligibleDate
		{
			 get
			 {
			 	return this._earlyReleaseEligibleDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._earlyReleaseEligibleDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._earlyReleaseEligibleDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 11, 8 characters at offset 75.
		/// </summary>
		public string ParoleGrantedDate
		{
			 get
			 {
			 	return this._paroleGrantedDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._paroleGrantedDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._paroleGrantedDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 12, 8 characters at offset 83.
		/// </summary>
		public string ParoleEndDate
		{
			 get
			 {
			 	return this._paroleEndDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._paroleEndDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._paroleEndDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 13, 8 characters at offset 91. It ends at offset 98, which is why ParolTerms
		/// starts at 99.
		/// </summary>
		public string NextParoleHearingDate
		{
			 get
			 {
			 	return this._nextParoleHearingDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._nextParoleHearingDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._nextParoleHearingDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 14, the first of three 60-character fields, at offset 99.
		/// </summary>
		public string ParolTerms
		{
			 get
			 {
			 	return this._parolTerms;
			 }
			 set
			 {
				 if (value.Length > 60)
				 {
					this._parolTerms = value.Substring(0, 60);
				 }
				 else
				 {
					 this._parolTerms = this.GetAutoTrimmedField(value, 60);
				 }
			}
		}
		
		/// <summary>
		/// Field 15, 60 characters at offset 159, which is 99 plus 60.
		/// </summary>
		public string ParolOfficer
		{
			 get
			 {
			 	return this._parolOfficer;
			 }
			 set
			 {
				 if (value.Length > 60)
				 {
					this._parolOfficer = value.Substring(0, 60);
				 }
				 else
				 {
					 this._parolOfficer = this.GetAutoTrimmedField(value, 60);
				 }
			}
		}
		
		/// <summary>
		/// Field 16, 60 characters at offset 219.
		/// </summary>
		public string Comments
		{
			 get
			 {
			 	return this._comments;
			 }
			 set
			 {
				 if (value.Length > 60)
				 {
					this._comments = value.Substring(0, 60);
				 }
				 else
				 {
					 this._comments = this.GetAutoTrimmedField(value, 60);
				 }
			}
		}
		
		/// <summary>
		/// Field 17, the first of eight one-character fields at offsets 279 through 286. Any longer
		/// value keeps only its first character, so "Yes" is stored as "Y".
		/// </summary>
		public string AllDaysMustBe24HoursYN
		{
			 get
			 {
			 	return this._allDaysMustBe24HoursYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._allDaysMustBe24HoursYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._allDaysMustBe24HoursYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 18, one character at offset 280.
		/// </summary>
		public string LifeSentanceYN
		{
			 get
			 {
			 	return this._lifeSentanceYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._lifeSentanceYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._lifeSentanceYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 19, one character at offset 281.
		/// </summary>
		public string NotEligileForParoleYN
		{
			 get
			 {
			 	return this._notEligileForParoleYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._notEligileForParoleYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._notEligileForParoleYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 20, one character at offset 282.
		/// </summary>
		public string WorkReleaseYN
		{
			 get
			 {
			 	return this._workReleaseYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._workReleaseYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._workReleaseYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 21, one character at offset 283.
		/// </summary>
		public string TempCustodyYN
		{
			 get
			 {
			 	return this._tempCustodyYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._tempCustodyYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._tempCustodyYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 22, one character at offset 284.
		/// </summary>
		public string TrusteeAllowedToLeaveYN
		{
			 get
			 {
			 	return this._trusteeAllowedToLeaveYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._trusteeAllowedToLeaveYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._trusteeAllowedToLeaveYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 23, one character at offset 285.
		/// </summary>
		public string AnkleBraceletYN
		{
			 get
			 {
			 	return this._ankleBraceletYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._ankleBraceletYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._ankleBraceletYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 24, one character at offset 286, the last of that run.
		/// </summary>
		public string PrisonAssignedHousingYN
		{
			 get
			 {
			 	return this._prisonAssignedHousingYN;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._prisonAssignedHousingYN = value.Substring(0, 1);
				 }
				 else
				 {
					 this._prisonAssignedHousingYN = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 25, the first of fourteen 4-character fields. They alternate out and in for each
		/// weekday and cover offsets 287 through 342.
		/// </summary>
		public string MonOutDoors
		{
			 get
			 {
			 	return this._monOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._monOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._monOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 26, 4 characters at offset 291.
		/// </summary>
		public string MonInDoors
		{
			 get
			 {
			 	return this._monInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._monInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._monInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 27, 4 characters at offset 295.
		/// </summary>
		public string TueOutDoors
		{
			 get
			 {
			 	return this._tueOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._tueOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._tueOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 28, 4 characters at offset 299.
		/// </summary>
		public string TueInDoors
		{
			 get
			 {
			 	return this._tueInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._tueInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._tueInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 29, 4 characters at offset 303.
		/// </summary>
		public string WedOutDoors
		{
			 get
			 {
			 	return this._wedOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._wedOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._wedOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 30, 4 characters at offset 307.
		/// </summary>
		public string WedInDoors
		{
			 get
			 {
			 	return this._wedInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._wedInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._wedInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 31, 4 characters at offset 311.
		/// </summary>
		public string ThuOutDoors
		{
			 get
			 {
			 	return this._thuOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._thuOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._thuOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 32, 4 characters at offset 315.
		/// </summary>
		public string ThuInDoors
		{
			 get
			 {
			 	return this._thuInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._thuInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._thuInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 33, 4 characters at offset 319.
		/// </summary>
		public string FriOutDoors
		{
			 get
			 {
			 	return this._friOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._friOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._friOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 34, 4 characters at offset 323.
		/// </summary>
		public string FriInDoors
		{
			 get
			 {
			 	return this._friInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._friInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._friInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 35, 4 characters at offset 327.
		/// </summary>
		public string SatOutDoors
		{
			 get
			 {
			 	return this._satOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._satOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._satOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 36, 4 characters at offset 331.
		/// </summary>
		public string SatInDoors
		{
			 get
			 {
			 	return this._satInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._satInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._satInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 37, 4 characters at offset 335.
		/// </summary>
		public string SunOutDoors
		{
			 get
			 {
			 	return this._sunOutDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._sunOutDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._sunOutDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 38, 4 characters at offset 339. It ends at offset 342.
		/// </summary>
		public string SunInDoors
		{
			 get
			 {
			 	return this._sunInDoors;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._sunInDoors = value.Substring(0, 4);
				 }
				 else
				 {
					 this._sunInDoors = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 39, the first of five one-character fields at offsets 343 through 347. Longer
		/// input keeps only its first character.
		/// </summary>
		public string ActiveWorkReleaseY
		{
			 get
			 {
			 	return this._activeWorkReleaseY;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._activeWorkReleaseY = value.Substring(0, 1);
				 }
				 else
				 {
					 this._activeWorkReleaseY = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 40, one character at offset 344.
		/// </summary>
		public string ActiveTempCustodyY
		{
			 get
			 {
			 	return this._activeTempCustodyY;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._activeTempCustodyY = value.Substring(0, 1);
				 }
				 else
				 {
					 this._activeTempCustodyY = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 41, one character at offset 345.
		/// </summary>
		public string ActiveTrusteeAllowedToLeaveY
		{
			 get
			 {
			 	return this._activeTrusteeAllowedToLeaveY;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._activeTrusteeAllowedToLeaveY = value.Substring(0, 1);
				 }
				 else
				 {
					 this._activeTrusteeAllowedToLeaveY = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 42, one character at offset 346.
		/// </summary>
		public string ActiveAnkleBraceletY
		{
			 get
			 {
			 	return this._activeAnkleBraceletY;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._activeAnkleBraceletY = value.Substring(0, 1);
				 }
				 else
				 {
					 this._activeAnkleBraceletY = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 43, one character at offset 347.
		/// </summary>
		public string ActivePrisonAssignedHousingY
		{
			 get
			 {
			 	return this._activePrisonAssignedHousingY;
			 }
			 set
			 {
				 if (value.Length > 1)
				 {
					this._activePrisonAssignedHousingY = value.Substring(0, 1);
				 }
				 else
				 {
					 this._activePrisonAssignedHousingY = this.GetAutoTrimmedField(value, 1);
				 }
			}
		}
		
		/// <summary>
		/// Field 44, 30 characters at offset 348.
		/// </summary>
		public string WorkLocation
		{
			 get
			 {
			 	return this._workLocation;
			 }
			 set
			 {
				 if (value.Length > 30)
				 {
					this._workLocation = value.Substring(0, 30);
				 }
				 else
				 {
					 this._workLocation = this.GetAutoTrimmedField(value, 30);
				 }
			}
		}
		
		/// <summary>
		/// Field 45, 14 characters at offset 378. It is stored as plain text with no format check,
		/// only the width cut.
		/// </summary>
		public string WorkPhone
		{
			 get
			 {
			 	return this._workPhone;
			 }
			 set
			 {
				 if (value.Length > 14)
				 {
					this._workPhone = value.Substring(0, 14);
				 }
				 else
				 {
					 this._workPhone = this.GetAutoTrimmedField(value, 14);
				 }
			}
		}
		
		/// <summary>
		/// Field 46, 60 characters at offset 392.
		/// </summary>
		public string HousingLocation
		{
			 get
			 {
			 	return this._housingLocation;
			 }
			 set
			 {
				 if (value.Length > 60)
				 {
					this._housingLocation = value.Substring(0, 60);
				 }
				 else
				 {
					 this._housingLocation = this.GetAutoTrimmedField(value, 60);
				 }
			}
		}
		
		/// <summary>
		/// Field 47, 8 characters at offset 452.
		/// </summary>
		public string SentenceStartDate
		{
			 get
			 {
			 	return this._sentenceStartDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._sentenceStartDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._sentenceStartDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 48, 4 characters at offset 460.
		/// </summary>
		public string SentenceStartTime
		{
			 get
			 {
			 	return this._sentenceStartTime;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._sentenceStartTime = value.Substring(0, 4);
				 }
				 else
				 {
					 this._sentenceStartTime = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 49, 5 characters at offset 464.
		/// </summary>
		public string PreTrialCredits
		{
			 get
			 {
			 	return this._preTrialCredits;
			 }
			 set
			 {
				 if (value.Length > 5)
				 {
					this._preTrialCredits = value.Substring(0, 5);
				 }
				 else
				 {
					 this._preTrialCredits = this.GetAutoTrimmedField(value, 5);
				 }
			}
		}
		
		/// <summary>
		/// Field 50, 5 characters at offset 469.
		/// </summary>
		public string PenaltyDays
		{
			 get
			 {
			 	return this._penaltyDays;
			 }
			 set
			 {
				 if (value.Length > 5)
				 {
					this._penaltyDays = value.Substring(0, 5);
				 }
				 else
				 {
					 this._penaltyDays = this.GetAutoTrimmedField(value, 5);
				 }
			}
		}
		
		/// <summary>
		/// Field 51, 3 characters at offset 474. It sits well after YearSentance and DaySentance in
		/// the layout.
		/// </summary>
		public string MonthSentence
		{
			 get
			 {
			 	return this._monthSentence;
			 }
			 set
			 {
				 if (value.Length > 3)
				 {
					this._monthSentence = value.Substring(0, 3);
				 }
				 else
				 {
					 this._monthSentence = this.GetAutoTrimmedField(value, 3);
				 }
			}
		}
		
		/// <summary>
		/// Field 52, 8 characters at offset 477.
		/// </summary>
		public string CreatedDate
		{
			 get
			 {
			 	return this._createdDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._createdDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._createdDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 53, 4 characters at offset 485.
		/// </summary>
		public string CreatedTime
		{
			 get
			 {
			 	return this._createdTime;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._createdTime = value.Substring(0, 4);
				 }
				 else
				 {
					 this._createdTime = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 54, 7 characters at offset 489, the same width as ModifiedID.
		/// </summary>
		public string CreatedID
		{
			 get
			 {
			 	return this._createdID;
			 }
			 set
			 {
				 if (value.Length > 7)
				 {
					this._createdID = value.Substring(0, 7);
				 }
				 else
				 {
					 this._createdID = this.GetAutoTrimmedField(value, 7);
				 }
			}
		}
		
		/// <summary>
		/// Field 55, 8 characters at offset 496.
		/// </summary>
		public string ModifiedDate
		{
			 get
			 {
			 	return this._modifiedDate;
			 }
			 set
			 {
				 if (value.Length > 8)
				 {
					this._modifiedDate = value.Substring(0, 8);
				 }
				 else
				 {
					 this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				 }
			}
		}
		
		/// <summary>
		/// Field 56, 4 characters at offset 504.
		/// </summary>
		public string ModifiedTime
		{
			 get
			 {
			 	return this._modifiedTime;
			 }
			 set
			 {
				 if (value.Length > 4)
				 {
					this._modifiedTime = value.Substring(0, 4);
				 }
				 else
				 {
					 this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				 }
			}
		}
		
		/// <summary>
		/// Field 57, the last field: 66 characters at offset 508, which ends the record at 574. It
		/// is written and read like any other field.
		/// </summary>
		public string Filler
		{
			 get
			 {
			 	return this._filler;
			 }
			 set
			 {
				 if (value.Length > 66)
				 {
					this._filler = value.Substring(0, 66);
				 }
				 else
				 {
					 this._filler = this.GetAutoTrimmedField(value, 66);
				 }
			}
		}

		#endregion

		#region ' ---- Invocation Support'
		
		/// <summary>
		/// Maps a field number to its property name. Any number outside 0 to 57 yields an empty
		/// string. The order here is the order of fields in the record, and it must stay aligned
		/// with the other four tables.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "JailNum";
				case 1:
					return "Troop";
				case 2:
					return "Barracks";
				case 3:
					return "ModifiedID";
				case 4:
					return "YearSentance";
				case 5:
					return "DaySentance";
				case 6:
					return "GoodDayCredits";
				case 7:
					return "MaxReleaseDate";
				case 8:
					return "ProjectedReleaseDate";
				case 9:
					return "ParolEligibleDate";
				case 10:
					return "EarlyReleaseEligibleDate";
				case 11:
					return "ParoleGrantedDate";
				case 12:
					return "ParoleEndDate";
				case 13:
					return "NextParoleHearingDate";
				case 14:
					return "ParolTerms";
				case 15:
					return "ParolOfficer";
				case 16:
					return "Comments";
				case 17:
					return "AllDaysMustBe24HoursYN";
				case 18:
					return "LifeSentanceYN";
				case 19:
					return "NotEligileForParoleYN";
				case 20:
					return "WorkReleaseYN";
				case 21:
					return "TempCustodyYN";
				case 22:
					return "TrusteeAllowedToLeaveYN";
				case 23:
					return "AnkleBraceletYN";
				case 24:
					return "PrisonAssignedHousingYN";
				case 25:
					return "MonOutDoors";
				case 26:
					return "MonInDoors";
				case 27:
					return "TueOutDoors";
				case 28:
					return "TueInDoors";
				case 29:
					return "WedOutDoors";
				case 30:
					return "WedInDoors";
				case 31:
					return "ThuOutDoors";
				case 32:
					return "ThuInDoors";
				case 33:
					return "FriOutDoors";
				case 34:
					return "FriInDoors";
				case 35:
					return "SatOutDoors";
				case 36:
					return "SatInDoors";
				case 37:
					return "SunOutDoors";
				case 38:
					return "SunInDoors";
				case 39:
					return "ActiveWorkReleaseY";
				case 40:
					return "ActiveTempCustodyY";
				case 41:
					return "ActiveTrusteeAllowedToLeaveY";
				case 42:
					return "ActiveAnkleBraceletY";
				case 43:
					return "ActivePrisonAssignedHousingY";
				case 44:
					return "WorkLocation";
				case 45:
					return "WorkPhone";
				case 46:
					return "HousingLocation";
				case 47:
					return "SentenceStartDate";
				case 48:
					return "SentenceStartTime";
				case 49:
					return "PreTrialCredits";
				case 50:
					return "PenaltyDays";
				case 51:
					return "MonthSentence";
				case 52:
					return "CreatedDate";
				case 53:
					return "CreatedTime";
				case 54:
					return "CreatedID";
				case 55:
					return "ModifiedDate";
				case 56:
					return "ModifiedTime";
				case 57:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, so "Troop" gives 1 while
		/// "troop" falls to the default of -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "JailNum":
					return 0;
				case "Troop":
					return 1;
				case "Barracks":
					return 2;
				case "ModifiedID":
					return 3;
				case "YearSentance":
					return 4;
				case "DaySentance":
					return 5;
				case "GoodDayCredits":
					return 6;
				case "MaxReleaseDate":
					return 7;
				case "ProjectedReleaseDate":
					return 8;
				case "ParolEligibleDate":
					return 9;
				case "EarlyReleaseEligibleDate":
					return 10;
				case "ParoleGrantedDate":
					return 11;
				case "ParoleEndDate":
					return 12;
				case "NextParoleHearingDate":
					return 13;
				case "ParolTerms":
					return 14;
				case "ParolOfficer":
					return 15;
				case "Comments":
					return 16;
				case "AllDaysMustBe24HoursYN":
					return 17;
				case "LifeSentanceYN":
					return 18;
				case "NotEligileForParoleYN":
					return 19;
				case "WorkReleaseYN":
					return 20;
				case "TempCustodyYN":
					return 21;
				case "TrusteeAllowedToLeaveYN":
					return 22;
				case "AnkleBraceletYN":
					return 23;
				case "PrisonAssignedHousingYN":
					return 24;
				case "MonOutDoors":
					return 25;
				case "MonInDoors":
					return 26;
				case "TueOutDoors":
					return 27;
				case "TueInDoors":
					return 28;
				case "WedOutDoors":
					return 29;
				case "WedInDoors":
					return 30;
				case "ThuOutDoors":
					return 31;
				case "ThuInDoors":
					return 32;
				case "FriOutDoors":
					return 33;
				case "FriInDoors":
					return 34;
				case "SatOutDoors":
					return 35;
				case "SatInDoors":
					return 36;
				case "SunOutDoors":
					return 37;
				case "SunInDoors":
					return 38;
				case "ActiveWorkReleaseY":
					return 39;
				case "ActiveTempCustodyY":
					return 40;
				case "ActiveTrusteeAllowedToLeaveY":
					return 41;
				case "ActiveAnkleBraceletY":
					return 42;
				case "ActivePrisonAssignedHousingY":
					return 43;
				case "WorkLocation":
					return 44;
				case "WorkPhone":
					return 45;
				case "HousingLocation":
					return 46;
				case "SentenceStartDate":
					return 47;
				case "SentenceStartTime":
					return 48;
				case "PreTrialCredits":
					return 49;
				case "PenaltyDays":
					return 50;
				case "MonthSentence":
					return 51;
				case "CreatedDate":
					return 52;
				case "CreatedTime":
					return 53;
				case "CreatedID":
					return 54;
				case "ModifiedDate":
					return 55;
				case "ModifiedTime":
					return 56;
				case "Filler":
					return 57;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Zero-based offset of each field: each entry is the previous offset plus the previous
		/// width. For example, WorkPhone at 378 is 348 plus 30. tRecBuffer splits purely by order
		/// and width and does not read this table, so any width change has to be mirrored here by
		/// hand. An unknown number returns 0, the same as field 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 26;
				case 4:
					return 33;
				case 5:
					return 36;
				case 6:
					return 39;
				case 7:
					return 43;
				case 8:
					return 51;
				case 9:
					return 59;
				case 10:
					return 67;
				case 11:
					return 75;
				case 12:
					return 83;
				case 13:
					return 91;
				case 14:
					return 99;
				case 15:
					return 159;
				case 16:
					return 219;
				case 17:
					return 279;
				case 18:
					return 280;
				case 19:
					return 281;
				case 20:
					return 282;
				case 21:
					return 283;
				case 22:
					return 284;
				case 23:
					return 285;
				case 24:
					return 286;
				case 25:
					return 287;
				case 26:
					return 291;
				case 27:
					return 295;
				case 28:
					return 299;
				case 29:
					return 303;
				case 30:
					return 307;
				case 31:
					return 311;
				case 32:
					return 315;
				case 33:
					return 319;
				case 34:
					return 323;
				case 35:
					return 327;
				case 36:
					return 331;
				case 37:
					return 335;
				case 38:
					return 339;
				case 39:
					return 343;
				case 40:
					return 344;
				case 41:
					return 345;
				case 42:
					return 346;
				case 43:
					return 347;
				case 44:
					return 348;
				case 45:
					return 378;
				case 46:
					return 392;
				case 47:
					return 452;
				case 48:
					return 460;
				case 49:
					return 464;
				case 50:
					return 469;
				case 51:
					return 474;
				case 52:
					return 477;
				case 53:
					return 485;
				case 54:
					return 489;
				case 55:
					return 496;
				case 56:
					return 504;
				case 57:
					return 508;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Width of each field, the same numbers the property setters use as limits. These widths
		/// alone decide where tRecBuffer pads and cuts. An unknown number returns 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 7;
				case 4:
					return 3;
				case 5:
					return 3;
				case 6:
					return 4;
				case 7:
					return 8;
				case 8:
					return 8;
				case 9:
					return 8;
				case 10:
					return 8;
				case 11:
					return 8;
				case 12:
					return 8;
				case 13:
					return 8;
				case 14:
					return 60;
				case 15:
					return 60;
				case 16:
					return 60;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 4;
				case 26:
					return 4;
				case 27:
					return 4;
				case 28:
					return 4;
				case 29:
					return 4;
				case 30:
					return 4;
				case 31:
					return 4;
				case 32:
					return 4;
				case 33:
					return 4;
				case 34:
					return 4;
				case 35:
					return 4;
				case 36:
					return 4;
				case 37:
					return 4;
				case 38:
					return 4;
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
					return 30;
				case 45:
					return 14;
				case 46:
					return 60;
				case 47:
					return 8;
				case 48:
					return 4;
				case 49:
					return 5;
				case 50:
					return 5;
				case 51:
					return 3;
				case 52:
					return 8;
				case 53:
					return 4;
				case 54:
					return 7;
				case 55:
					return 8;
				case 56:
					return 4;
				case 57:
					return 66;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Reads through the public properties, so a value comes back as stored: trimmed in
		/// auto-trim mode, padded otherwise. An unknown number returns an empty string.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.JailNum;
				case 1:
					return this.Troop;
				case 2:
					return this.Barracks;
				case 3:
					return this.ModifiedID;
				case 4:
					return this.YearSentance;
				case 5:
					return this.DaySentance;
				case 6:
					return this.GoodDayCredits;
				case 7:
					return this.MaxReleaseDate;
				case 8:
					return this.ProjectedReleaseDate;
				case 9:
					return this.ParolEligibleDate;
				case 10:
					return this.EarlyReleaseEligibleDate;
				case 11:
					return this.ParoleGrantedDate;
				case 12:
					return this.ParoleEndDate;
				case 13:
					return this.NextParoleHearingDate;
				case 14:
					return this.ParolTerms;
				case 15:
					return this.ParolOfficer;
				case 16:
					return this.Comments;
				case 17:
					return this.AllDaysMustBe24HoursYN;
				case 18:
					return this.LifeSentanceYN;
				case 19:
					return this.NotEligileForParoleYN;
				case 20:
					return this.WorkReleaseYN;
				case 21:
					return this.TempCustodyYN;
				case 22:
					return this.TrusteeAllowedToLeaveYN;
				case 23:
					return this.AnkleBraceletYN;
				case 24:
					return this.PrisonAssignedHousingYN;
				case 25:
					return this.MonOutDoors;
				case 26:
					return this.MonInDoors;
				case 27:
					return this.TueOutDoors;
				case 28:
					return this.TueInDoors;
				case 29:
					return this.WedOutDoors;
				case 30:
					return this.WedInDoors;
				case 31:
					return this.ThuOutDoors;
				case 32:
					return this.ThuInDoors;
				case 33:
					return this.FriOutDoors;
				case 34:
					return this.FriInDoors;
				case 35:
					return this.SatOutDoors;
				case 36:
					return this.SatInDoors;
				case 37:
					return this.SunOutDoors;
				case 38:
					return this.SunInDoors;
				case 39:
					return this.ActiveWorkReleaseY;
				case 40:
					return this.ActiveTempCustodyY;
				case 41:
					return this.ActiveTrusteeAllowedToLeaveY;
				case 42:
					return this.ActiveAnkleBraceletY;
				case 43:
					return this.ActivePrisonAssignedHousingY;
				case 44:
					return this.WorkLocation;
				case 45:
					return this.WorkPhone;
				case 46:
					return this.HousingLocation;
				case 47:
					return this.SentenceStartDate;
				case 48:
					return this.SentenceStartTime;
				case 49:
					return this.PreTrialCredits;
				case 50:
					return this.PenaltyDays;
				case 51:
					return this.MonthSentence;
				case 52:
					return this.CreatedDate;
				case 53:
					return this.CreatedTime;
				case 54:
					return this.CreatedID;
				case 55:
					return this.ModifiedDate;
				case 56:
					return this.ModifiedTime;
				case 57:
					return this.Filler;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Writes through the public properties, so the cut, trim and pad rules apply. An unknown
		/// number is ignored without error, and a null value throws inside the chosen property.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.JailNum = fieldValue;
					break;
				case 1:
					this.Troop = fieldValue;
					break;
				case 2:
					this.Barracks = fieldValue;
					break;
				case 3:
					this.ModifiedID = fieldValue;
					break;
				case 4:
					this.YearSentance = fieldValue;
					break;
				case 5:
					this.DaySentance = fieldValue;
					break;
				case 6:
					this.GoodDayCredits = fieldValue;
					break;
				case 7:
					this.MaxReleaseDate = fieldValue;
					break;
				case 8:
					this.ProjectedReleaseDate = fieldValue;
					break;
				case 9:
					this.ParolEligibleDate = fieldValue;
					break;
				case 10:
					this.EarlyReleaseEligibleDate = fieldValue;
					break;
				case 11:
					this.ParoleGrantedDate = fieldValue;
					break;
				case 12:
					this.ParoleEndDate = fieldValue;
					break;
				case 13:
					this.NextParoleHearingDate = fieldValue;
					break;
				case 14:
					this.ParolTerms = fieldValue;
					break;
				case 15:
					this.ParolOfficer = fieldValue;
					break;
				case 16:
					this.Comments = fieldValue;
					break;
				case 17:
					this.AllDaysMustBe24HoursYN = fieldValue;
					break;
				case 18:
					this.LifeSentanceYN = fieldValue;
					break;
				case 19:
					this.NotEligileForParoleYN = fieldValue;
					break;
				case 20:
					this.WorkReleaseYN = fieldValue;
					break;
				case 21:
					this.TempCustodyYN = fieldValue;
					break;
				case 22:
					this.TrusteeAllowedToLeaveYN = fieldValue;
					break;
				case 23:
					this.AnkleBraceletYN = fieldValue;
					break;
				case 24:
					this.PrisonAssignedHousingYN = fieldValue;
					break;
				case 25:
					this.MonOutDoors = fieldValue;
					break;
				case 26:
					this.MonInDoors = fieldValue;
					break;
				case 27:
					this.TueOutDoors = fieldValue;
					break;
				case 28:
					this.TueInDoors = fieldValue;
					break;
				case 29:
					this.WedOutDoors = fieldValue;
					break;
				case 30:
					this.WedInDoors = fieldValue;
					break;
				case 31:
					this.ThuOutDoors = fieldValue;
					break;
				case 32:
					this.ThuInDoors = fieldValue;
					break;
				case 33:
					this.FriOutDoors = fieldValue;
					break;
				case 34:
					this.FriInDoors = fieldValue;
					break;
				case 35:
					this.SatOutDoors = fieldValue;
					break;
				case 36:
					this.SatInDoors = fieldValue;
					break;
				case 37:
					this.SunOutDoors = fieldValue;
					break;
				case 38:
					this.SunInDoors = fieldValue;
					break;
				case 39:
					this.ActiveWorkReleaseY = fieldValue;
					break;
				case 40:
					this.ActiveTempCustodyY = fieldValue;
					break;
				case 41:
					this.ActiveTrusteeAllowedToLeaveY = fieldValue;
					break;
				case 42:
					this.ActiveAnkleBraceletY = fieldValue;
					break;
				case 43:
					this.ActivePrisonAssignedHousingY = fieldValue;
					break;
				case 44:
					this.WorkLocation = fieldValue;
					break;
				case 45:
					this.WorkPhone = fieldValue;
					break;
				case 46:
					this.HousingLocation = fieldValue;
					break;
				case 47:
					this.SentenceStartDate = fieldValue;
					break;
				case 48:
					this.SentenceStartTime = fieldValue;
					break;
				case 49:
					this.PreTrialCredits = fieldValue;
					break;
				case 50:
					this.PenaltyDays = fieldValue;
					break;
				case 51:
					this.MonthSentence = fieldValue;
					break;
				case 52:
					this.CreatedDate = fieldValue;
					break;
				case 53:
					this.CreatedTime = fieldValue;
					break;
				case 54:
					this.CreatedID = fieldValue;
					break;
				case 55:
					this.ModifiedDate = fieldValue;
					break;
				case 56:
					this.ModifiedTime = fieldValue;
					break;
				case 57:
					this.Filler = fieldValue;
					break;
			}	
		}
		
		/// <summary>
		/// Assigns an empty string to every field through the setters. In auto-trim mode each field
		/// ends up empty; otherwise each becomes spaces of its own width.
		/// </summary>
		public void tClearRec()
		{
			short n;
			for (n = 0; n <= (this.tFieldCount - 1); n++)
			{
				this.tSetFieldValue(n, string.Empty);
			}
		
		}
		
		/// <summary>
		/// Copies by reading the source's tRecBuffer through reflection and loading it here. The
		/// values are therefore cut and normalised again under this object's own AutoTrimFields
		/// setting, not the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only simple type names are compared, not namespaces. Any exception from the
					// reflected read below lands in the catch, which blanks the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					 else 
					{
						// A source of another type loads an empty record, which leaves every field
						// empty or all spaces depending on the trim mode.
						this.tRecBuffer = string.Empty;
					}
				}
				 else 
				{
					// A null source is treated like a mismatched type.
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				//---Bad thign happened, load with blanks
				//
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Returned as int while the loops index with short. The count of 58 fits either type.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}
		
		/// <summary>
		/// The minimum length GetRecord enforces when the record is built.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}
		
		#region ' ---- Get and Set String Buffers'
		
		public string tRecBuffer
		{
			get
			{
				// Discards the previous build first. Without this, the new record would be
				// appended to the last one.
				this.PrepAddToRecord();
				for (short n = 0; n <= (this.tFieldCount - 1); n++)
				{
					if (this.tFieldName(n) != "VarPortion")
					{
						// Padding here gives each field its exact width even when auto-trim stored
						// it trimmed: a stored Troop "7" becomes "7  ". Passing -1 tells
						// AddToRecord not to pad again.
						this.AddToRecord(this.tGetFieldValue(n).PadRight(this.tFieldLength(n)), -1);
					}
					else if (this.tFieldName(n) == "VarPortion")
					{
						// A field with this name would be appended as is, with no padding.
						this.AddToRecord(this.tGetFieldValue(n), 0);
					}
				}
				// GetRecord pads a shorter build up to 574. With every setter capped at its table
				// width, the build is already exactly 574 characters.
				return this.GetRecord(this.tFixedRecLen);
		
			}
			set
			{
				// Resets the split position to the first character, so each write starts from the
				// beginning of the new value.
				this.PrepGetField(value);
				for (short n = 0; n <= (this.tFieldCount - 1); n++)
				{
					if (this.tFieldName(n) != "VarPortion")
					{
						// Fields are read in table order, each by its width. Once the input runs
						// out, GetField returns empty strings, which the setters then trim or pad.
						// For example, a 22-character input fills JailNum from its first 20
						// characters. Troop would need offsets 20 to 22, so that read fails, and
						// Troop and every later field become empty.
						this.tSetFieldValue(n, this.GetField(this.tFieldLength(n)));
					}
					else if (this.tFieldName(n) == "VarPortion")
					{
						// A field with this name would take everything left in the input.
						this.tSetFieldValue(n, this.GetField(0));
					}
				}
			}
		}
		
		#endregion
		
		#endregion
		
		#region ' ---- Support Method'
		
		/// <summary>
		/// Input string that GetField cuts into slices, set by PrepGetField. The getter and setter
		/// of tRecBuffer share these three fields, so one prepare, add or get sequence must finish
		/// before another starts on the same instance.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next slice, or -1 once the input is used up or a slice failed.
		/// It stays -1 until PrepGetField resets it.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs.
		/// </summary>
		private string _recordToBuild;
		
		/// <summary>
		/// Used only for values that already fit the width. Trim removes both leading and trailing
		/// whitespace, while padding keeps leading spaces and adds trailing ones. For a width of 4,
		/// " 12" becomes "12" with auto-trim and " 12 " without.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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
		
		//---Dynamic record building support methods
		//
		private void PrepAddToRecord()
		{
			//---Empty the record we are trying to build
			//
			this._recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive length pads the field before appending. The callers here pass -1 for values
		/// they have already padded, or 0. PadRight never shortens, so an oversized value would be
		/// appended whole.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else 
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		
		//---Dynamic record splitting support methods
		//
		private void PrepGetField(string entireRecord)
		{
			//---Set up for a subsequent GetField call...Primes the pump
			//
			this._recordToSplit = entireRecord;
			// One-based, which is why GetField subtracts one before calling Substring.
			this._nextStartField = 1;
		}
		
		private string GetField(Int16 fieldLength)
		{
			
			//---If fieldLength is not greater than zero - the last fetched field was the VarPortion so jump to the end
			//
			string tGetField = string.Empty;
			
			try
			{
				// Once the position is -1, nothing is read and the empty default is returned.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain. The catch
						// then returns empty and stops all further reading, so a partly present
						// last field is dropped rather than returned short.
						tGetField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						// The largest position reached is 575, after the 66-character field at
						// offset 508, which fits in a short.
						this._nextStartField = (Int16)(this._nextStartField + fieldLength);
						// With a 574-character input, the position after the last field is 575,
						// which exceeds the length, so reading stops. Characters past 574 in a
						// longer input are never read.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							//---We are at the end of the string
							//
							this._nextStartField = -1;
						}
					}
					else 
					{
						//---VarPortion requested
						//
						tGetField = this._recordToSplit.Substring(this._nextStartField - 1);
						// The remainder runs to the end of the input, so nothing can follow it.
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also covers a null input, which fails on the first Substring and leaves every
				// field empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return tGetField;
		}
		
		/// <summary>
		/// Pads a shorter build up to smallestLength. A longer build is returned unchanged, never
		/// truncated, and a length of zero or less returns the build as is. For example, a
		/// 570-character build comes back as 574 characters, while a 580-character build stays at
		/// 580.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			
			//---Returns the current record being built...
			//
			string tGetRecord = string.Empty;
			
			// When the build is already long enough, it is returned as it stands.
			if (this._recordToBuild.Length < smallestLength)
			{
				//---Requested a record that is smallest than that expected by the DLL
				//
				//---Make the record as large as requested...
				//
				if (smallestLength > 0)
				{
					//---Make the return record the requested length
					//
					tGetRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else 
				{
					//---Return the record we built...
					//
					tGetRecord = this._recordToBuild;
				}
			}
			else 
			{
				//---Record built is larger than or equal to the smallest size record requested
				//
				//---Send back the built record
				//
				tGetRecord = this._recordToBuild;
			}
			
			// The result is the only output of the build sequence, and _recordToBuild keeps its
			// contents until the next PrepAddToRecord.
			return tGetRecord;
		}
		
		#endregion
	}
} // QuaveVik.Zalvero.Common.Objects
