using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of 37 fields, 481 characters in all. The six index switches below
	/// (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue,
	/// tSetFieldValue) use the same field index. They must stay in step with each other, with
	/// _fieldCount and with _fixedRecordLength, so adding or resizing a field means changing all of
	/// them.
	/// </summary>
	[Serializable]
	public class IDepartString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool	_autoTrimFields  = false;	

		/// <summary>
		/// Holds the line being split. _nextStartField is a 1-based position into it, and -1 means
		/// the walk has ended or failed.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField		= -1;
		private string _recordToBuild;

		/// <summary>
		/// Must equal the sum of the field widths. The last field, Filler, starts at 287 and is 194
		/// wide: 287 + 194 = 481.
		/// </summary>
		private short _fixedRecordLength = 481;
		/// <summary>
		/// Must match the number of cases in the index switches. Loops run from 0 to this value
		/// minus one.
		/// </summary>
		private int _fieldCount = 37;
		
		/// <summary>
		/// Automatically trim leading and trailing spaces in the values put into the string object's properties.
		/// </summary>
		public bool AutoTrimFields 
		{
			get 
			{ 
				return _autoTrimFields; 
			}
			set 
			{ 
				// The flag is set before the re-parse so that the round trip below runs under the
				// new mode.
				_autoTrimFields = value;
				// Builds the line from the current values and splits it again. Every stored value
				// goes back through its setter under the new mode: trimmed when switching on,
				// padded to full width when switching off.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Gets the total number of fields.
		/// </summary>
		/// <value>Total number of fields.</value>
		public int tFieldCount 
		{
			get 
			{ 
				return _fieldCount; 
			}
		}

		/// <summary>
		/// Gets the fixed portion of the record  length.
		/// </summary>
		/// <value>Fixed portion of the record length.</value>
		public short tFixedRecLen 
		{
			get 
			{ 
				return _fixedRecordLength; 
			}
		}

		/// <summary>
		/// Container that represents all the fields in the object into the contiguous data portion.
		/// </summary>
		/// <remarks>The individual fields of the object can also be set by setting each individual property.</remarks>
		public string tRecBuffer
		{
			get
			{
				// Starts from an empty buffer on every read, so nothing from an earlier build
				// carries over.
				PrepAddToRecord();

				for (short fieldCounter = 0; fieldCounter <= tFieldCount-1; fieldCounter++)
				{
					// No field in this record is named VarPortion, so every field takes this
					// branch and is padded to its declared width. Setters never store more than
					// the width, so each field adds exactly its width and lands at the offset
					// given by tFieldStartPosition.
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						// A length of -1 makes AddToRecord append the text unchanged, because the
						// padding is done here.
						AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)),-1);
					}
					else if (this.tFieldName(fieldCounter)=="VarPortion")
					{
						AddToRecord(this.tGetFieldValue(fieldCounter),-1);
					}
				}
				// Pads a short build out to 481. A build that is already 481 or longer is returned
				// unchanged, never cut.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Resets the read position to 1, so fields are taken in index order from the start
				// of the line. Field boundaries come from tFieldLength alone, not from
				// tFieldStartPosition.
				PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount-1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter)!="VarPortion")
					{
						// If the line is shorter than 481, the field that runs past its end comes
						// back empty rather than partly filled, and so does every field after it.
						// Characters past 481 are ignored. A null or empty line empties every
						// field.
						this.tSetFieldValue(fieldCounter, GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter)=="VarPortion")
					{
						this.tSetFieldValue(fieldCounter, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// DeptName
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (DEPARTNAME)
		/// Field Length: 60</remarks>
		private string _deptName = string.Empty;
		public string DeptName 
		{
			get 
			{ 
				return _deptName;
			}
			set 
			{
				// A value longer than the width is cut to 60 characters as it stands, without the
				// trim or pad of GetAutoTrimmedField, even when AutoTrimFields is on. A null value
				// throws here on value.Length. Every other field setter follows the same rule with
				// its own width.
				if (value.Length > 60)
				{
					_deptName = value.Substring(0,60);
				}
				else
				{
					_deptName = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Address1
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (STREET1)
		/// Field Length: 25</remarks>
		private string _address1 = string.Empty;
		public string Address1 
		{
			get 
			{ 
				return _address1;
			}
			set 
			{
				if (value.Length > 25)
				{
					_address1 = value.Substring(0,25);
				}
				else
				{
					_address1 = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// Address2
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (STREET2)
		/// Field Length: 25</remarks>
		private string _address2 = string.Empty;
		public string Address2 
		{
			get 
			{ 
				return _address2;
			}
			set 
			{
				if (value.Length > 25)
				{
					_address2 = value.Substring(0,25);
				}
				else
				{
					_address2 = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// City
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (CITY)
		/// Field Length: 25</remarks>
		private string _city = string.Empty;
		public string City 
		{
			get 
			{ 
				return _city;
			}
			set 
			{
				if (value.Length > 25)
				{
					_city = value.Substring(0,25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// State
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (STATE)
		/// Field Length: 2</remarks>
		private string _state = string.Empty;
		public string State 
		{
			get 
			{ 
				return _state;
			}
			set 
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0,2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Zip
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (ZIP)
		/// Field Length: 10</remarks>
		private string _zip = string.Empty;
		public string Zip 
		{
			get 
			{ 
				return _zip;
			}
			set 
			{
				if (value.Length > 10)
				{
					_zip = value.Substring(0,10);
				}
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// County
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (COUNTY)
		/// Field Length: 25</remarks>
		private string _county = string.Empty;
		public string County 
		{
			get 
			{ 
				return _county;
			}
			set 
			{
				if (value.Length > 25)
				{
					_county = value.Substring(0,25);
				}
				else
				{
					_county = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary>
		/// NextInvestigativeNum
		/// </summary>
		/// <remarks>Description: Invest0900 Field 0 ( Investigative # (CaseNum) )
		/// Field Length: 5</remarks>
		private string _nextInvestigativeNum = string.Empty;
		public string NextInvestigativeNum 
		{
			get 
			{ 
				return _nextInvestigativeNum;
			}
			set 
			{
				if (value.Length > 5)
				{
					_nextInvestigativeNum = value.Substring(0,5);
				}
				else
				{
					_nextInvestigativeNum = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// SecurityYN
		/// </summary>
		/// <remarks>Description: (SecurityParamYN) 
		/// Field Length: 1</remarks>
		private string _securityYN = string.Empty;
		public string SecurityYN 
		{
			get 
			{ 
				return _securityYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_securityYN = value.Substring(0,1);
				}
				else
				{
					_securityYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// GeoYN
		/// </summary>
		/// <remarks>Description: (ZALVEROGeoParamYN)
		/// Field Length: 1</remarks>
		private string _geoYN = string.Empty;
		public string GeoYN 
		{
			get 
			{ 
				return _geoYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_geoYN = value.Substring(0,1);
				}
				else
				{
					_geoYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Area
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (AREACODES)
		/// Field Length: 3</remarks>
		private string _area = string.Empty;
		public string Area 
		{
			get 
			{ 
				return _area;
			}
			set 
			{
				if (value.Length > 3)
				{
					_area = value.Substring(0,3);
				}
				else
				{
					_area = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Exchange
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (EXCHANGE)
		/// Field Length: 3</remarks>
		private string _exchange = string.Empty;
		public string Exchange 
		{
			get 
			{ 
				return _exchange;
			}
			set 
			{
				if (value.Length > 3)
				{
					_exchange = value.Substring(0,3);
				}
				else
				{
					_exchange = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Jur
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (JURISDICTION)
		/// Field Length: 3</remarks>
		private string _jur = string.Empty;
		public string Jur 
		{
			get 
			{ 
				return _jur;
			}
			set 
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0,3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// JuvenileAge
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (JUVENILEAGE)
		/// Field Length: 2</remarks>
		private string _juvenileAge = string.Empty;
		public string JuvenileAge 
		{
			get 
			{ 
				return _juvenileAge;
			}
			set 
			{
				if (value.Length > 2)
				{
					_juvenileAge = value.Substring(0,2);
				}
				else
				{
					_juvenileAge = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// PrefixToNumber
		/// </summary>
		/// <remarks>Description: (PrefixToNumber) GenSys0791
		/// Field Length: 3</remarks>
		private string _prefixToNumber = string.Empty;
		public string PrefixToNumber 
		{
			get 
			{ 
				return _prefixToNumber;
			}
			set 
			{
				if (value.Length > 3)
				{
					_prefixToNumber = value.Substring(0,3);
				}
				else
				{
					_prefixToNumber = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// LocalAreaNetworkYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (LOCALAREANETWORK)
		/// Field Length: 1</remarks>
		private string _localAreaNetworkYN = string.Empty;
		public string LocalAreaNetworkYN 
		{
			get 
			{ 
				return _localAreaNetworkYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_localAreaNetworkYN = value.Substring(0,1);
				}
				else
				{
					_localAreaNetworkYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// ZALVERORegString
		/// </summary>
		/// <remarks>Description: Unprotected Registry String 
		/// Field Length: 61</remarks>
		private string _zalveRoRegString = string.Empty;
		public string ZALVERORegString 
		{
			get 
			{ 
				return _zalveRoRegString;
			}
			set 
			{
				if (value.Length > 61)
				{
					_zalveRoRegString = value.Substring(0,61);
				}
				else
				{
					_zalveRoRegString = GetAutoTrimmedField(value, 61);
				}
			}
		}

		/// <summary>
		/// StatePoliceYN
		/// </summary>
		/// <remarks>Field Length: 1</remarks>
		private string _statePoliceYN = string.Empty;
		public string StatePoliceYN 
		{
			get 
			{ 
				return _statePoliceYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_statePoliceYN = value.Substring(0,1);
				}
				else
				{
					_statePoliceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// AllowReset
		/// </summary>
		/// <remarks>Description: (SecurityResetYN) 
		/// Field Length: 1</remarks>
		private string _allowReset = string.Empty;
		public string AllowReset 
		{
			get 
			{ 
				return _allowReset;
			}
			set 
			{
				if (value.Length > 1)
				{
					_allowReset = value.Substring(0,1);
				}
				else
				{
					_allowReset = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Troop
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (Troop)
		/// Field Length: 3</remarks>
		private string _troop = string.Empty;
		public string Troop 
		{
			get 
			{ 
				return _troop;
			}
			set 
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0,3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Barracks
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (Barracks)
		/// Field Length: 3</remarks>
		private string _barracks = string.Empty;
		public string Barracks 
		{
			get 
			{ 
				return _barracks;
			}
			set 
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0,3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// AllowCaseNumGenYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (CASENUM)
		/// Field Length: 1</remarks>
		private string _allowCaseNumGenYN = string.Empty;
		public string AllowCaseNumGenYN 
		{
			get 
			{ 
				return _allowCaseNumGenYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_allowCaseNumGenYN = value.Substring(0,1);
				}
				else
				{
					_allowCaseNumGenYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// BackfillJurYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (BACKFILLJURISDICTION)
		/// Field Length: 1</remarks>
		private string _backfillJurYN = string.Empty;
		public string BackfillJurYN 
		{
			get 
			{ 
				return _backfillJurYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_backfillJurYN = value.Substring(0,1);
				}
				else
				{
					_backfillJurYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// NextInternalNum
		/// </summary>
		/// <remarks>Description: The next Sequence Num used for Case numbers.
		/// Field Length: 5</remarks>
		private string _nextInternalNum = string.Empty;
		public string NextInternalNum 
		{
			get 
			{ 
				return _nextInternalNum;
			}
			set 
			{
				if (value.Length > 5)
				{
					_nextInternalNum = value.Substring(0,5);
				}
				else
				{
					_nextInternalNum = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// ImagingOption
		/// </summary>
		/// <remarks>Description: W=Website, L=Server(Local),B=Both or N=None
		/// Field Length: 1</remarks>
		private string _imagingOption = string.Empty;
		public string ImagingOption 
		{
			get 
			{ 
				return _imagingOption;
			}
			set 
			{
				if (value.Length > 1)
				{
					_imagingOption = value.Substring(0,1);
				}
				else
				{
					_imagingOption = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// AllowAllThatApplyYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (PSB_ALLOWALLTHATAPPLY)
		/// Field Length: 1</remarks>
		private string _allowAllThatApplyYN = string.Empty;
		public string AllowAllThatApplyYN 
		{
			get 
			{ 
				return _allowAllThatApplyYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_allowAllThatApplyYN = value.Substring(0,1);
				}
				else
				{
					_allowAllThatApplyYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// NoGreyScaleYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (PSB_NOGREYSCALE)
		/// Field Length: 1</remarks>
		private string _noGreyScaleYN = string.Empty;
		public string NoGreyScaleYN 
		{
			get 
			{ 
				return _noGreyScaleYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_noGreyScaleYN = value.Substring(0,1);
				}
				else
				{
					_noGreyScaleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// NoNarrativeDatesYN
		/// </summary>
		/// <remarks>Field Length: 1</remarks>
		private string _noNarrativeDatesYN = string.Empty;
		public string NoNarrativeDatesYN 
		{
			get 
			{ 
				return _noNarrativeDatesYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_noNarrativeDatesYN = value.Substring(0,1);
				}
				else
				{
					_noNarrativeDatesYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// ThisIsFiller
		/// </summary>
		/// <remarks>Field Length: 1</remarks>
		private string _thisIsFiller = string.Empty;
		public string ThisIsFiller 
		{
			get 
			{ 
				return _thisIsFiller;
			}
			set 
			{
				if (value.Length > 1)
				{
					_thisIsFiller = value.Substring(0,1);
				}
				else
				{
					_thisIsFiller = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// GeoForceIntersectionYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (GEOFORCEINTERSECTION)
		/// Field Length: 1</remarks>
		private string _geoForceIntersectionYN = string.Empty;
		public string GeoForceIntersectionYN 
		{
			get 
			{ 
				return _geoForceIntersectionYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_geoForceIntersectionYN = value.Substring(0,1);
				}
				else
				{
					_geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// NextInformantNum
		/// </summary>
		/// <remarks>Description: The next Sequence Num used for INFORMANT numbers.
		/// Field Length: 4</remarks>
		private string _nextInformantNum = string.Empty;
		public string NextInformantNum 
		{
			get 
			{ 
				return _nextInformantNum;
			}
			set 
			{
				if (value.Length > 4)
				{
					_nextInformantNum = value.Substring(0,4);
				}
				else
				{
					_nextInformantNum = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// INVIntYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (Supports INV_INTERFACE MN)
		/// Field Length: 1</remarks>
		private string _iNVIntYN = string.Empty;
		public string INVIntYN 
		{
			get 
			{ 
				return _iNVIntYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_iNVIntYN = value.Substring(0,1);
				}
				else
				{
					_iNVIntYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// CentralInvestDBYN
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (CENTRALINVESTDB)
		/// Field Length: 1</remarks>
		private string _centralInvestDBYN = string.Empty;
		public string CentralInvestDBYN 
		{
			get 
			{ 
				return _centralInvestDBYN;
			}
			set 
			{
				if (value.Length > 1)
				{
					_centralInvestDBYN = value.Substring(0,1);
				}
				else
				{
					_centralInvestDBYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// MaximumFileSize
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (PSB_MAXIMUMFILESIZE)
		/// Field Length: 3</remarks>
		private string _maximumFileSize = string.Empty;
		public string MaximumFileSize 
		{
			get 
			{ 
				return _maximumFileSize;
			}
			set 
			{
				if (value.Length > 3)
				{
					_maximumFileSize = value.Substring(0,3);
				}
				else
				{
					_maximumFileSize = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// FileSizeUnitType
		/// </summary>
		/// <remarks>Description: Login0707 CAD Setup (PSB_FILESIZEUNITTYPE)
		/// Field Length: 1</remarks>
		private string _fileSizeUnitType = string.Empty;
		public string FileSizeUnitType 
		{
			get 
			{ 
				return _fileSizeUnitType;
			}
			set 
			{
				if (value.Length > 1)
				{
					_fileSizeUnitType = value.Substring(0,1);
				}
				else
				{
					_fileSizeUnitType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// MNSearchES
		/// </summary>
		/// <remarks>Description: Rev 452 Enabled Person Search
		/// Field Length: 1</remarks>
		private string _mNSearchES = string.Empty;
		public string MNSearchES 
		{
			get 
			{ 
				return _mNSearchES;
			}
			set 
			{
				if (value.Length > 1)
				{
					_mNSearchES = value.Substring(0,1);
				}
				else
				{
					_mNSearchES = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Filler
		/// </summary>
		/// <remarks>Description: Remainder of the Data portion
		/// Field Length: 194</remarks>
		private string _filler = string.Empty;
		public string Filler 
		{
			get 
			{ 
				return _filler;
			}
			set 
			{
				if (value.Length > 194)
				{
					_filler = value.Substring(0,194);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 194);
				}
			}
		}


		#region "Constructors"

		/// <summary>
		/// Default constructor
		/// </summary>
		public IDepartString()
		{
		}
	
		#endregion


		#region "Methods"

		/// <summary>
		/// Implements IDisposable
		/// </summary>
		public void Dispose()
		{
			// Releases nothing; it only marks the object. Calls after the first change nothing.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose the object upon destruction.
		/// </summary>
		/// <param name="disposing">Boolean flag requesting disposal.</param>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}


		/// <summary>
		/// Get the name of the field.
		/// </summary>
		/// <param name="fieldNumber">The ordinal position of the indexed item.</param>
		/// <returns>string name of field or empty string if fieldnumber is out of bounds.</returns>
		public string tFieldName(short fieldNumber)
		{
			// Index order here is the order of the fields in the line and the order in which
			// tRecBuffer builds and splits them.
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
					return "NextInvestigativeNum";
				case 8:
					return "SecurityYN";
				case 9:
					return "GeoYN";
				case 10:
					return "Area";
				case 11:
					return "Exchange";
				case 12:
					return "Jur";
				case 13:
					return "JuvenileAge";
				case 14:
					return "PrefixToNumber";
				case 15:
					return "LocalAreaNetworkYN";
				case 16:
					return "ZALVERORegString";
				case 17:
					return "StatePoliceYN";
				case 18:
					return "AllowReset";
				case 19:
					return "Troop";
				case 20:
					return "Barracks";
				case 21:
					return "AllowCaseNumGenYN";
				case 22:
					return "BackfillJurYN";
				case 23:
					return "NextInternalNum";
				case 24:
					return "ImagingOption";
				case 25:
					return "AllowAllThatApplyYN";
				case 26:
					return "NoGreyScaleYN";
				case 27:
					return "NoNarrativeDatesYN";
				case 28:
					return "ThisIsFiller";
				case 29:
					return "GeoForceIntersectionYN";
				case 30:
					return "NextInformantNum";
				case 31:
					return "INVIntYN";
				case 32:
					return "CentralInvestDBYN";
				case 33:
					return "MaximumFileSize";
				case 34:
					return "FileSizeUnitType";
				case 35:
					return "MNSearchES";
				case 36:
					return "Filler";
				default:
					return string.Empty;
			}	
		}

		
		/// <summary>
        /// Get the current ordinal position that the named field exists in the collection
		/// </summary>
		/// <param name="fieldName">The name of the field to lookup.</param>
		/// <returns>short value or -1 if field name not found</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive. An unknown name returns -1.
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
				case "NextInvestigativeNum":
					return 7;
				case "SecurityYN":
					return 8;
				case "GeoYN":
					return 9;
				case "Area":
					return 10;
				case "Exchange":
					return 11;
				case "Jur":
					return 12;
				case "JuvenileAge":
					return 13;
				case "PrefixToNumber":
					return 14;
				case "LocalAreaNetworkYN":
					return 15;
				case "ZALVERORegString":
					return 16;
				case "StatePoliceYN":
					return 17;
				case "AllowReset":
					return 18;
				case "Troop":
					return 19;
				case "Barracks":
					return 20;
				case "AllowCaseNumGenYN":
					return 21;
				case "BackfillJurYN":
					return 22;
				case "NextInternalNum":
					return 23;
				case "ImagingOption":
					return 24;
				case "AllowAllThatApplyYN":
					return 25;
				case "NoGreyScaleYN":
					return 26;
				case "NoNarrativeDatesYN":
					return 27;
				case "ThisIsFiller":
					return 28;
				case "GeoForceIntersectionYN":
					return 29;
				case "NextInformantNum":
					return 30;
				case "INVIntYN":
					return 31;
				case "CentralInvestDBYN":
					return 32;
				case "MaximumFileSize":
					return 33;
				case "FileSizeUnitType":
					return 34;
				case "MNSearchES":
					return 35;
				case "Filler":
					return 36;
				default:
					return -1;
			}
		}


		/// <summary>
		/// Get the start position of the field in the record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of the indexed item.</param>
		/// <returns>short start position value</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each equals the previous start plus the previous width. For
			// example, Address1 starts at 0 + 60 = 60 and Address2 at 60 + 25 = 85. GetField
			// counts from 1, so offset n here is its position n + 1. An unknown index returns 0,
			// the same as DeptName.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 60;
				case 2:
					return 85;
				case 3:
					return 110;
				case 4:
					return 135;
				case 5:
					return 137;
				case 6:
					return 147;
				case 7:
					return 172;
				case 8:
					return 177;
				case 9:
					return 178;
				case 10:
					return 179;
				case 11:
					return 182;
				case 12:
					return 185;
				case 13:
					return 188;
				case 14:
					return 190;
				case 15:
					return 193;
				case 16:
					return 194;
				case 17:
					return 255;
				case 18:
					return 256;
				case 19:
					return 257;
				case 20:
					return 260;
				case 21:
					return 263;
				case 22:
					return 264;
				case 23:
					return 265;
				case 24:
					return 270;
				case 25:
					return 271;
				case 26:
					return 272;
				case 27:
					return 273;
				case 28:
					return 274;
				case 29:
					return 275;
				case 30:
					return 276;
				case 31:
					return 280;
				case 32:
					return 281;
				case 33:
					return 282;
				case 34:
					return 285;
				case 35:
					return 286;
				case 36:
					return 287;
				default:
					return 0;
			}
		}

		
		/// <summary>
		/// Get the length of specific field in this object (excluding the trim chars and the Internal Seq Num).
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <returns>short length value</returns>
		public short tFieldLength(short fieldNumber)
		{
			// Widths must agree with the cut-off limits in the property setters and with
			// tFieldStartPosition. An unknown index returns 0, which GetField treats as "take the
			// rest of the line".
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
					return 5;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 3;
				case 11:
					return 3;
				case 12:
					return 3;
				case 13:
					return 2;
				case 14:
					return 3;
				case 15:
					return 1;
				case 16:
					return 61;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 3;
				case 20:
					return 3;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 5;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 4;
				case 31:
					return 1;
				case 32:
					return 1;
				case 33:
					return 3;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 194;
				default:
					return 0;
			}
		}

		
		/// <summary>
		/// Get specified field value from this record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <returns>string field value</returns>
		public string tGetFieldValue(short fieldNumber)
		{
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
					return this.NextInvestigativeNum;
				case 8:
					return this.SecurityYN;
				case 9:
					return this.GeoYN;
				case 10:
					return this.Area;
				case 11:
					return this.Exchange;
				case 12:
					return this.Jur;
				case 13:
					return this.JuvenileAge;
				case 14:
					return this.PrefixToNumber;
				case 15:
					return this.LocalAreaNetworkYN;
				case 16:
					return this.ZALVERORegString;
				case 17:
					return this.StatePoliceYN;
				case 18:
					return this.AllowReset;
				case 19:
					return this.Troop;
				case 20:
					return this.Barracks;
				case 21:
					return this.AllowCaseNumGenYN;
				case 22:
					return this.BackfillJurYN;
				case 23:
					return this.NextInternalNum;
				case 24:
					return this.ImagingOption;
				case 25:
					return this.AllowAllThatApplyYN;
				case 26:
					return this.NoGreyScaleYN;
				case 27:
					return this.NoNarrativeDatesYN;
				case 28:
					return this.ThisIsFiller;
				case 29:
					return this.GeoForceIntersectionYN;
				case 30:
					return this.NextInformantNum;
				case 31:
					return this.INVIntYN;
				case 32:
					return this.CentralInvestDBYN;
				case 33:
					return this.MaximumFileSize;
				case 34:
					return this.FileSizeUnitType;
				case 35:
					return this.MNSearchES;
				case 36:
					return this.Filler;
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Set specified field value for this record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <param name="fieldValue">string field value</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown index is ignored. Values go through the property setters, so they are
			// cut, trimmed or padded exactly as a direct assignment would be.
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
					this.NextInvestigativeNum = fieldValue;
					break;
				case 8:
					this.SecurityYN = fieldValue;
					break;
				case 9:
					this.GeoYN = fieldValue;
					break;
				case 10:
					this.Area = fieldValue;
					break;
				case 11:
					this.Exchange = fieldValue;
					break;
				case 12:
					this.Jur = fieldValue;
					break;
				case 13:
					this.JuvenileAge = fieldValue;
					break;
				case 14:
					this.PrefixToNumber = fieldValue;
					break;
				case 15:
					this.LocalAreaNetworkYN = fieldValue;
					break;
				case 16:
					this.ZALVERORegString = fieldValue;
					break;
				case 17:
					this.StatePoliceYN = fieldValue;
					break;
				case 18:
					this.AllowReset = fieldValue;
					break;
				case 19:
					this.Troop = fieldValue;
					break;
				case 20:
					this.Barracks = fieldValue;
					break;
				case 21:
					this.AllowCaseNumGenYN = fieldValue;
					break;
				case 22:
					this.BackfillJurYN = fieldValue;
					break;
				case 23:
					this.NextInternalNum = fieldValue;
					break;
				case 24:
					this.ImagingOption = fieldValue;
					break;
				case 25:
					this.AllowAllThatApplyYN = fieldValue;
					break;
				case 26:
					this.NoGreyScaleYN = fieldValue;
					break;
				case 27:
					this.NoNarrativeDatesYN = fieldValue;
					break;
				case 28:
					this.ThisIsFiller = fieldValue;
					break;
				case 29:
					this.GeoForceIntersectionYN = fieldValue;
					break;
				case 30:
					this.NextInformantNum = fieldValue;
					break;
				case 31:
					this.INVIntYN = fieldValue;
					break;
				case 32:
					this.CentralInvestDBYN = fieldValue;
					break;
				case 33:
					this.MaximumFileSize = fieldValue;
					break;
				case 34:
					this.FileSizeUnitType = fieldValue;
					break;
				case 35:
					this.MNSearchES = fieldValue;
					break;
				case 36:
					this.Filler = fieldValue;
					break;
			}
		}

		
		/// <summary>
		/// Clear this object.
		/// </summary>
		public void tClearRec()
		{
			// Each field goes through its setter. With AutoTrimFields off, a cleared field holds
			// spaces to its full width, not an empty string.
			for (short iFieldNum = 0; iFieldNum <= this.tFieldCount-1; iFieldNum++)
				this.tSetFieldValue(iFieldNum, string.Empty);
		}


		/// <summary>
		/// Clone this object with the values found in a similar record type.
		/// </summary>
		/// <param name="sourceRecObj">object to clone this record object from.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by simple name only. A source of another type with the
					// same name passes this check, but GetValue then throws because the property
					// belongs to this type, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the source's built line. It carries the source's
						// padding and is re-split under this object's own AutoTrimFields setting.
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A null source, a type mismatch and any failure all end the same way:
						// splitting an empty line clears every field.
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
				this.tRecBuffer = string.Empty;
			}
		}
		
	
		/// <summary>
		/// Gets an auto-trimmed field
		/// </summary>
		/// <param name="fieldValue">The contents of the field.</param>
		/// <param name="fieldLength">The declared field length.</param>
		/// <returns>auto-trimmed field</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming on, the value is stored unpadded and is padded only when the line is
			// built. Trim also removes leading spaces. With trimming off, "AB" for a 3-wide field
			// is stored as "AB ", and an empty value becomes spaces to full width.
			if (this._autoTrimFields)
				return fieldValue.Trim();
			else 
				return fieldValue.PadRight(fieldLength);
		}


		/// <summary>
		/// Initialize the add (to) record operation.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}	


		/// <summary>
		/// Add each field to the record buffer.
		/// </summary>
		/// <param name="field">The field to add to the record buffer.</param>
		/// <param name="fieldLength">The length of the field to add to the buffer.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// Callers in this class always pass -1, so fields are appended exactly as given.
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}


		/// <summary>
		/// Initializes the Get Field after buffer assignment.
		/// </summary>
		/// <param name="entireRecord">The buffer to be deconstructed.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Position is 1-based: starting at 1 reads the first field from character 0.
			_nextStartField = 1;
		}	


		/// <summary>
		/// Split the data into fields (after PrepGetField was called to set the next starting point).
		/// </summary>
		/// <param name="fieldLength">The length of the field requested.</param>
		/// <returns>string with field value or string.Empty if length or location are invalid</returns>
		private string GetField(short fieldLength)
		{
			string outValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain. The catch then
						// ends the walk, so this field comes back empty.
						outValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;

						// Reaching exactly the end also ends the walk, for example position 482
						// after the 481st character. Later calls then return empty without
						// touching the line.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{	// this is the user Data portion that does not have a pre-defined length
						// A zero or negative length takes everything that is left and ends the
						// walk.
						outValue = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Once the walk has ended, every later GetField returns empty until PrepGetField
				// is called again.
				_nextStartField = -1;
				return string.Empty;
			}
			return outValue;
		}


        /// <summary>
        /// Do the conversion from the cs to string types
        /// </summary>
        /// <param name="smallestLength">Length of the smallest field beginning the next object field byte location. .</param>
        /// <returns>string trimmed to field length boundary</returns>
		private string GetRecord(short smallestLength)
		{
			string outValue = string.Empty;
			
			// Example: a 400-character build becomes 481 characters, with the last 81 being
			// spaces. The Substring after PadRight shortens nothing, because the padded text is
			// exactly smallestLength long.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					outValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					outValue = _recordToBuild;
			}
			else
				outValue = _recordToBuild;

			return outValue;
		}

		#endregion

	} //end of class IDepartString


} //end of namespace QuaveVik.Zalvero.Common.Objects
