/*
 * Converts a department record between one fixed-width string of 600 characters and 82 string
 * properties, in both directions. Reading tRecBuffer walks the fields in number order, pads each
 * value to its width and joins them. Writing tRecBuffer slices the input with a moving cursor in
 * the same order and hands each piece to the matching property setter. Each setter caps the value
 * at the field's width, then trims or right-pads it depending on AutoTrimFields. tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue let callers reach fields by number, and
 * tClearRec and tClone reset or copy a whole record through the buffer.
 */
#region JDepartString
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Binary serialization stores every instance field, including the scratch strings and the
	/// cursor used while building or splitting a record.
	/// </summary>
	[Serializable]
	public class JDepartString : System.IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Equals Filler's start offset 466 plus its width 134, which is where the last field ends;
		/// GetRecord pads any shorter built record out to this length.
		/// </summary>
		private const short _fixedRecordLength	= 600;
		/// <summary>
		/// Matches the field numbers 0 through 81 handled by every switch below; the loops in
		/// tRecBuffer and tClearRec run x from 0 to tFieldCount - 1.
		/// </summary>
		private const int _fieldCount = 82;
		/// <summary>
		/// Set by Dispose(bool); a second Dispose call leaves it unchanged.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Chooses how GetAutoTrimmedField stores a value that fits its field: trimmed when true,
		/// right-padded with spaces to the field width when false.
		/// </summary>
		private bool _autoTrimFields	= false;
		/// <summary>
		/// Each backing string holds one record field and starts as an empty string; the setters
		/// keep it no longer than that field's width.
		/// </summary>
		private string _deptName				= string.Empty;
		private string _address1				= string.Empty;
		private string _address2				= string.Empty;
		private string _city				= string.Empty;
		private string _state				= string.Empty;
		private string _zip				= string.Empty;
		private string _county				= string.Empty;
		private string _phone				= string.Empty;
		private string _casePrefix				= string.Empty;
		private string _nextInfraction				= string.Empty;
		private string _statePoliceYN				= string.Empty;
		private string _multiJurYN				= string.Empty;
		private string _securityYN				= string.Empty;
		private string _geoYN				= string.Empty;
		private string _localAreaNetworkYN				= string.Empty;
		private string _backfillJurYN				= string.Empty;
		private string _troop				= string.Empty;
		private string _barracks				= string.Empty;
		private string _registryDesignator				= string.Empty;
		private string _oBTNcode				= string.Empty;
		private string _oRI				= string.Empty;
		private string _area				= string.Empty;
		private string _exchange				= string.Empty;
		private string _jur				= string.Empty;
		private string _zalveRoRegString				= string.Empty;
		private string _nextInmateID				= string.Empty;
		private string _useMailYN				= string.Empty;
		private string _allowResetYN				= string.Empty;
		private string _imagingOption				= string.Empty;
		private string _centralIntakeDBYN				= string.Empty;
		private string _allowAllThatApplyYN				= string.Empty;
		private string _autoDefaultDefTransportYN				= string.Empty;
		private string _defStart				= string.Empty;
		private string _defDestination				= string.Empty;
		private string _defReason				= string.Empty;
		private string _trackVisitorAddressYN				= string.Empty;
		private string _trackVisitorSSNDOBYN				= string.Empty;
		private string _trackVisitorRaceSexYN				= string.Empty;
		private string _nextJail				= string.Empty;
		private string _useSecondMailLogonYN				= string.Empty;
		private string _filler1				= string.Empty;
		private string _classType				= string.Empty;
		private string _daysBetweenMinClass				= string.Empty;
		private string _daysBetweenMedClass				= string.Empty;
		private string _daysBetweenMaxClass				= string.Empty;
		private string _defaultAgencyConvertedIfChar155				= string.Empty;
		private string _defaultComplex				= string.Empty;
		private string _inmateIDResetYN				= string.Empty;
		private string _inmateIDPrefix				= string.Empty;
		private string _inmateIDSufix				= string.Empty;
		private string _transportYNO				= string.Empty;
		private string _treeFirstInitial				= string.Empty;
		private string _treeFirstReClass				= string.Empty;
		private string _bailAdminFee				= string.Empty;
		private string _court				= string.Empty;
		private string _geoForceIntersectionYN				= string.Empty;
		private string _timeOffOnTheFlyJailYN				= string.Empty;
		private string _timeOffOnTheFlyTransportYN				= string.Empty;
		private string _notUsed1				= string.Empty;
		private string _notUsed2				= string.Empty;
		private string _daysBetweenMedical				= string.Empty;
		private string _defaultBookingReason				= string.Empty;
		private string _privatizeMedicalYN				= string.Empty;
		private string _privatizeMoneyYN				= string.Empty;
		private string _useYearsYN				= string.Empty;
		private string _useFurloughYN				= string.Empty;
		private string _subsequentClassType				= string.Empty;
		private string _defaultCustodyStatus				= string.Empty;
		private string _paroleYN				= string.Empty;
		private string _analProcDate				= string.Empty;
		private string _transDivYN				= string.Empty;
		private string _transSubDivYN				= string.Empty;
		private string _jailDivYN				= string.Empty;
		private string _jailSubDivYN				= string.Empty;
		private string _exportJailAttendance				= string.Empty;
		private string _exportTransportAttendance				= string.Empty;
		private string _maximumFileSize				= string.Empty;
		private string _fileSizeUnitType				= string.Empty;
		private string _defaultAgency				= string.Empty;
		private string _mBCCExportYN				= string.Empty;
		private string _mNSearchES				= string.Empty;
		/// <summary>
		/// Last field in the record, 134 characters wide, ending at offset 599.
		/// </summary>
		private string _filler				= string.Empty;

		/// <summary>
		/// Changing the mode re-stores every current value under the new rule, so it affects
		/// existing fields as well as later assignments.
		/// </summary>
		public bool AutoTrimFields
		{
			get{return _autoTrimFields;}
			// Assigning tRecBuffer to itself builds the record from the current values and parses
			// it back, so each setter runs again. For example, City "Avon" stored as "Avon" plus
			// 21 spaces becomes "Avon" when trimming is turned on, and is padded back to 25
			// characters when it is turned off.
			set{_autoTrimFields = value;tRecBuffer = tRecBuffer;}
		}
		/// <summary>
		/// Reports the 82 fields numbered 0 to 81.
		/// </summary>
		public int tFieldCount
		{
			get{return _fieldCount;}
		}
		/// <summary>
		/// Reports the 600-character record length that tRecBuffer's getter guarantees as a
		/// minimum.
		/// </summary>
		public short tFixedRecLen
		{
			get{return _fixedRecordLength;}
		}
		/// <summary>
		/// The whole record as one string; positions come from the loop order alone, so field order
		/// here must match tFieldStartPosition.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Empties the shared builder first, because AddToRecord only appends and would
				// otherwise add to the previous record.
				PrepAddToRecord();
				// Walks fields by number, so each value lands right after the one before it:
				// DeptName fills 0–59, Address1 starts at 60, and so on.
				for(short x = 0; x <= (tFieldCount - 1); ++x)
				{
					if(tFieldName(x) != "VarPortion")
					{
						// Padding to the field width keeps every later field at its offset; a
						// value already at full width is unchanged. Passing -1 tells AddToRecord
						// to add it as is, with no second pad.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
						
					}
					else if(tFieldName(x) == "VarPortion")
					{
						// A field named VarPortion would be appended without padding, taking
						// whatever length its value has.
						AddToRecord(tGetFieldValue(x), -1);
					}
				}
				// With every stored value within its width, as the setters keep it, the join is
				// exactly 600 characters; GetRecord only pads if it comes out shorter.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Points the cursor at the first character of the incoming string before any field
				// is read.
				PrepGetField(value);
				for(short x = 0; x <= (tFieldCount - 1); ++x)
				{
					if(tFieldName(x) != "VarPortion")
					{
						// Reads the next width characters into the field through its setter. Once
						// the input runs out, GetField returns empty for this field and every
						// later one. Example: a 100-character input fills DeptName from 0–59 and
						// Address1 from 60–84, but Address2 needs up to offset 109, so it and all
						// fields after it become blank.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else if(tFieldName(x) == "VarPortion")
					{
						// A VarPortion field would take everything from the cursor to the end of
						// the input.
						tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}
		/// <summary>
		/// Field 0, offsets 0–59. Its setter is the model for every property below: cap at the
		/// width, else trim or pad.
		/// </summary>
		public string DeptName
		{
			get{return _deptName;}
			set
			{
				
				// An over-width value is cut to 60 characters and stored as cut, with no trim even
				// when AutoTrimFields is on; a 70-character name keeps its first 60.
				if(value.Length > 60)
				{
					_deptName = value.Substring(0,60);
					return;
				}
				// A value of 60 or fewer goes through GetAutoTrimmedField: "Police" becomes
				// "Police" plus 54 spaces with trimming off, or "Police" with it on.
				_deptName = GetAutoTrimmedField(value, 60);
			}
		}
		/// <summary>
		/// Field 1, offsets 60–84, width 25; longer values keep their first 25 characters.
		/// </summary>
		public string Address1
		{
			get{return _address1;}
			set
			{
				
				if(value.Length > 25)
				{
					_address1 = value.Substring(0,25);
					return;
				}
				_address1 = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// Field 2, offsets 85–109, width 25.
		/// </summary>
		public string Address2
		{
			get{return _address2;}
			set
			{
				
				if(value.Length > 25)
				{
					_address2 = value.Substring(0,25);
					return;
				}
				_address2 = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// Field 3, offsets 110–134, width 25.
		/// </summary>
		public string City
		{
			get{return _city;}
			set
			{
				
				if(value.Length > 25)
				{
					_city = value.Substring(0,25);
					return;
				}
				_city = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// Field 4, offsets 135–136; a longer value keeps its first two characters.
		/// </summary>
		public string State
		{
			get{return _state;}
			set
			{
				
				if(value.Length > 2)
				{
					_state = value.Substring(0,2);
					return;
				}
				_state = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 5, offsets 137–146, width 10.
		/// </summary>
		public string Zip
		{
			get{return _zip;}
			set
			{
				
				if(value.Length > 10)
				{
					_zip = value.Substring(0,10);
					return;
				}
				_zip = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 6, offsets 147–171, width 25.
		/// </summary>
		public string County
		{
			get{return _county;}
			set
			{
				
				if(value.Length > 25)
				{
					_county = value.Substring(0,25);
					return;
				}
				_county = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// Field 7, offsets 172–185, width 14.
		/// </summary>
		public string Phone
		{
			get{return _phone;}
			set
			{
				
				if(value.Length > 14)
				{
					_phone = value.Substring(0,14);
					return;
				}
				_phone = GetAutoTrimmedField(value, 14);
			}
		}
		/// <summary>
		/// Field 8, offsets 186–188, width 3.
		/// </summary>
		public string CasePrefix
		{
			get{return _casePrefix;}
			set
			{
				
				if(value.Length > 3)
				{
					_casePrefix = value.Substring(0,3);
					return;
				}
				_casePrefix = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 9, offsets 189–196, width 8.
		/// </summary>
		public string NextInfraction
		{
			get{return _nextInfraction;}
			set
			{
				
				if(value.Length > 8)
				{
					_nextInfraction = value.Substring(0,8);
					return;
				}
				_nextInfraction = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 10, the single character at offset 197; a longer value keeps only its first
		/// character, and with trimming on a lone space is stored as an empty string.
		/// </summary>
		public string StatePoliceYN
		{
			get{return _statePoliceYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_statePoliceYN = value.Substring(0,1);
					return;
				}
				_statePoliceYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 11, one character at offset 198.
		/// </summary>
		public string MultiJurYN
		{
			get{return _multiJurYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_multiJurYN = value.Substring(0,1);
					return;
				}
				_multiJurYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 12, one character at offset 199.
		/// </summary>
		public string SecurityYN
		{
			get{return _securityYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_securityYN = value.Substring(0,1);
					return;
				}
				_securityYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 13, one character at offset 200.
		/// </summary>
		public string GeoYN
		{
			get{return _geoYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_geoYN = value.Substring(0,1);
					return;
				}
				_geoYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 14, one character at offset 201.
		/// </summary>
		public string LocalAreaNetworkYN
		{
			get{return _localAreaNetworkYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_localAreaNetworkYN = value.Substring(0,1);
					return;
				}
				_localAreaNetworkYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 15, one character at offset 202.
		/// </summary>
		public string BackfillJurYN
		{
			get{return _backfillJurYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_backfillJurYN = value.Substring(0,1);
					return;
				}
				_backfillJurYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 16, offsets 203–205, width 3.
		/// </summary>
		public string Troop
		{
			get{return _troop;}
			set
			{
				
				if(value.Length > 3)
				{
					_troop = value.Substring(0,3);
					return;
				}
				_troop = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 17, offsets 206–208, width 3.
		/// </summary>
		public string Barracks
		{
			get{return _barracks;}
			set
			{
				
				if(value.Length > 3)
				{
					_barracks = value.Substring(0,3);
					return;
				}
				_barracks = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 18, offsets 209–218, width 10.
		/// </summary>
		public string RegistryDesignator
		{
			get{return _registryDesignator;}
			set
			{
				
				if(value.Length > 10)
				{
					_registryDesignator = value.Substring(0,10);
					return;
				}
				_registryDesignator = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 19, offsets 219–221, width 3.
		/// </summary>
		public string OBTNcode
		{
			get{return _oBTNcode;}
			set
			{
				
				if(value.Length > 3)
				{
					_oBTNcode = value.Substring(0,3);
					return;
				}
				_oBTNcode = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 20, offsets 222–230, width 9.
		/// </summary>
		public string ORI
		{
			get{return _oRI;}
			set
			{
				
				if(value.Length > 9)
				{
					_oRI = value.Substring(0,9);
					return;
				}
				_oRI = GetAutoTrimmedField(value, 9);
			}
		}
		/// <summary>
		/// Field 21, offsets 231–233, width 3.
		/// </summary>
		public string Area
		{
			get{return _area;}
			set
			{
				
				if(value.Length > 3)
				{
					_area = value.Substring(0,3);
					return;
				}
				_area = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 22, offsets 234–236, width 3.
		/// </summary>
		public string Exchange
		{
			get{return _exchange;}
			set
			{
				
				if(value.Length > 3)
				{
					_exchange = value.Substring(0,3);
					return;
				}
				_exchange = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 23, offsets 237–239, width 3.
		/// </summary>
		public string Jur
		{
			get{return _jur;}
			set
			{
				
				if(value.Length > 3)
				{
					_jur = value.Substring(0,3);
					return;
				}
				_jur = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 24, offsets 240–300, width 61, the widest field after DeptName and Filler.
		/// </summary>
		public string ZALVERORegString
		{
			get{return _zalveRoRegString;}
			set
			{
				
				if(value.Length > 61)
				{
					_zalveRoRegString = value.Substring(0,61);
					return;
				}
				_zalveRoRegString = GetAutoTrimmedField(value, 61);
			}
		}
		/// <summary>
		/// Field 25, offsets 301–308, width 8.
		/// </summary>
		public string NextInmateID
		{
			get{return _nextInmateID;}
			set
			{
				
				if(value.Length > 8)
				{
					_nextInmateID = value.Substring(0,8);
					return;
				}
				_nextInmateID = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 26, one character at offset 309.
		/// </summary>
		public string UseMailYN
		{
			get{return _useMailYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_useMailYN = value.Substring(0,1);
					return;
				}
				_useMailYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 27, one character at offset 310.
		/// </summary>
		public string AllowResetYN
		{
			get{return _allowResetYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_allowResetYN = value.Substring(0,1);
					return;
				}
				_allowResetYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 28, one character at offset 311.
		/// </summary>
		public string ImagingOption
		{
			get{return _imagingOption;}
			set
			{
				
				if(value.Length > 1)
				{
					_imagingOption = value.Substring(0,1);
					return;
				}
				_imagingOption = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 29, one character at offset 312.
		/// </summary>
		public string CentralIntakeDBYN
		{
			get{return _centralIntakeDBYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_centralIntakeDBYN = value.Substring(0,1);
					return;
				}
				_centralIntakeDBYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 30, one character at offset 313.
		/// </summary>
		public string AllowAllThatApplyYN
		{
			get{return _allowAllThatApplyYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_allowAllThatApplyYN = value.Substring(0,1);
					return;
				}
				_allowAllThatApplyYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 31, one character at offset 314.
		/// </summary>
		public string AutoDefaultDefTransportYN
		{
			get{return _autoDefaultDefTransportYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_autoDefaultDefTransportYN = value.Substring(0,1);
					return;
				}
				_autoDefaultDefTransportYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 32, offsets 315–316, width 2.
		/// </summary>
		public string DefStart
		{
			get{return _defStart;}
			set
			{
				
				if(value.Length > 2)
				{
					_defStart = value.Substring(0,2);
					return;
				}
				_defStart = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 33, offsets 317–318, width 2.
		/// </summary>
		public string DefDestination
		{
			get{return _defDestination;}
			set
			{
				
				if(value.Length > 2)
				{
					_defDestination = value.Substring(0,2);
					return;
				}
				_defDestination = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 34, offsets 319–320, width 2.
		/// </summary>
		public string DefReason
		{
			get{return _defReason;}
			set
			{
				
				if(value.Length > 2)
				{
					_defReason = value.Substring(0,2);
					return;
				}
				_defReason = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 35, one character at offset 321.
		/// </summary>
		public string TrackVisitorAddressYN
		{
			get{return _trackVisitorAddressYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_trackVisitorAddressYN = value.Substring(0,1);
					return;
				}
				_trackVisitorAddressYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 36, one character at offset 322.
		/// </summary>
		public string TrackVisitorSSNDOBYN
		{
			get{return _trackVisitorSSNDOBYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_trackVisitorSSNDOBYN = value.Substring(0,1);
					return;
				}
				_trackVisitorSSNDOBYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 37, one character at offset 323.
		/// </summary>
		public string TrackVisitorRaceSexYN
		{
			get{return _trackVisitorRaceSexYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_trackVisitorRaceSexYN = value.Substring(0,1);
					return;
				}
				_trackVisitorRaceSexYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 38, offsets 324–331, width 8.
		/// </summary>
		public string NextJail
		{
			get{return _nextJail;}
			set
			{
				
				if(value.Length > 8)
				{
					_nextJail = value.Substring(0,8);
					return;
				}
				_nextJail = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 39, one character at offset 332.
		/// </summary>
		public string UseSecondMailLogonYN
		{
			get{return _useSecondMailLogonYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_useSecondMailLogonYN = value.Substring(0,1);
					return;
				}
				_useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 40, offsets 333–339, width 7; it takes part in the record like any other field.
		/// </summary>
		public string Filler1
		{
			get{return _filler1;}
			set
			{
				
				if(value.Length > 7)
				{
					_filler1 = value.Substring(0,7);
					return;
				}
				_filler1 = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Field 41, one character at offset 340.
		/// </summary>
		public string ClassType
		{
			get{return _classType;}
			set
			{
				
				if(value.Length > 1)
				{
					_classType = value.Substring(0,1);
					return;
				}
				_classType = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 42, offsets 341–344, width 4; stored as text, with no numeric check.
		/// </summary>
		public string DaysBetweenMinClass
		{
			get{return _daysBetweenMinClass;}
			set
			{
				
				if(value.Length > 4)
				{
					_daysBetweenMinClass = value.Substring(0,4);
					return;
				}
				_daysBetweenMinClass = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 43, offsets 345–348, width 4, text only.
		/// </summary>
		public string DaysBetweenMedClass
		{
			get{return _daysBetweenMedClass;}
			set
			{
				
				if(value.Length > 4)
				{
					_daysBetweenMedClass = value.Substring(0,4);
					return;
				}
				_daysBetweenMedClass = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 44, offsets 349–352, width 4, text only.
		/// </summary>
		public string DaysBetweenMaxClass
		{
			get{return _daysBetweenMaxClass;}
			set
			{
				
				if(value.Length > 4)
				{
					_daysBetweenMaxClass = value.Substring(0,4);
					return;
				}
				_daysBetweenMaxClass = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 45, offsets 353–358, width 6.
		/// </summary>
		public string DefaultAgencyConvertedIfChar155
		{
			get{return _defaultAgencyConvertedIfChar155;}
			set
			{
				
				if(value.Length > 6)
				{
					_defaultAgencyConvertedIfChar155 = value.Substring(0,6);
					return;
				}
				_defaultAgencyConvertedIfChar155 = GetAutoTrimmedField(value, 6);
			}
		}
		/// <summary>
		/// Field 46, offsets 359–360, width 2.
		/// </summary>
		public string DefaultComplex
		{
			get{return _defaultComplex;}
			set
			{
				
				if(value.Length > 2)
				{
					_defaultComplex = value.Substring(0,2);
					return;
				}
				_defaultComplex = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 47, one character at offset 361.
		/// </summary>
		public string InmateIDResetYN
		{
			get{return _inmateIDResetYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_inmateIDResetYN = value.Substring(0,1);
					return;
				}
				_inmateIDResetYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 48, offsets 362–371, width 10.
		/// </summary>
		public string InmateIDPrefix
		{
			get{return _inmateIDPrefix;}
			set
			{
				
				if(value.Length > 10)
				{
					_inmateIDPrefix = value.Substring(0,10);
					return;
				}
				_inmateIDPrefix = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 49, offsets 372–381, width 10.
		/// </summary>
		public string InmateIDSufix
		{
			get{return _inmateIDSufix;}
			set
			{
				
				if(value.Length > 10)
				{
					_inmateIDSufix = value.Substring(0,10);
					return;
				}
				_inmateIDSufix = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 50, one character at offset 382.
		/// </summary>
		public string TransportYNO
		{
			get{return _transportYNO;}
			set
			{
				
				if(value.Length > 1)
				{
					_transportYNO = value.Substring(0,1);
					return;
				}
				_transportYNO = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 51, offsets 383–386, width 4.
		/// </summary>
		public string TreeFirstInitial
		{
			get{return _treeFirstInitial;}
			set
			{
				
				if(value.Length > 4)
				{
					_treeFirstInitial = value.Substring(0,4);
					return;
				}
				_treeFirstInitial = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 52, offsets 387–390, width 4.
		/// </summary>
		public string TreeFirstReClass
		{
			get{return _treeFirstReClass;}
			set
			{
				
				if(value.Length > 4)
				{
					_treeFirstReClass = value.Substring(0,4);
					return;
				}
				_treeFirstReClass = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 53, offsets 391–392, width 2.
		/// </summary>
		public string BailAdminFee
		{
			get{return _bailAdminFee;}
			set
			{
				
				if(value.Length > 2)
				{
					_bailAdminFee = value.Substring(0,2);
					return;
				}
				_bailAdminFee = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 54, offsets 393–402, width 10.
		/// </summary>
		public string Court
		{
			get{return _court;}
			set
			{
				
				if(value.Length > 10)
				{
					_court = value.Substring(0,10);
					return;
				}
				_court = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 55, one character at offset 403.
		/// </summary>
		public string GeoForceIntersectionYN
		{
			get{return _geoForceIntersectionYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_geoForceIntersectionYN = value.Substring(0,1);
					return;
				}
				_geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 56, one character at offset 404.
		/// </summary>
		public string TimeOffOnTheFlyJailYN
		{
			get{return _timeOffOnTheFlyJailYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_timeOffOnTheFlyJailYN = value.Substring(0,1);
					return;
				}
				_timeOffOnTheFlyJailYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 57, one character at offset 405.
		/// </summary>
		public string TimeOffOnTheFlyTransportYN
		{
			get{return _timeOffOnTheFlyTransportYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_timeOffOnTheFlyTransportYN = value.Substring(0,1);
					return;
				}
				_timeOffOnTheFlyTransportYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 58, offsets 406–413, width 8; still read and written with the record.
		/// </summary>
		public string NotUsed1
		{
			get{return _notUsed1;}
			set
			{
				
				if(value.Length > 8)
				{
					_notUsed1 = value.Substring(0,8);
					return;
				}
				_notUsed1 = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 59, offsets 414–421, width 8; still read and written with the record.
		/// </summary>
		public string NotUsed2
		{
			get{return _notUsed2;}
			set
			{
				
				if(value.Length > 8)
				{
					_notUsed2 = value.Substring(0,8);
					return;
				}
				_notUsed2 = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 60, offsets 422–425, width 4.
		/// </summary>
		public string DaysBetweenMedical
		{
			get{return _daysBetweenMedical;}
			set
			{
				
				if(value.Length > 4)
				{
					_daysBetweenMedical = value.Substring(0,4);
					return;
				}
				_daysBetweenMedical = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Field 61, offsets 426–427, width 2.
		/// </summary>
		public string DefaultBookingReason
		{
			get{return _defaultBookingReason;}
			set
			{
				
				if(value.Length > 2)
				{
					_defaultBookingReason = value.Substring(0,2);
					return;
				}
				_defaultBookingReason = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 62, one character at offset 428.
		/// </summary>
		public string PrivatizeMedicalYN
		{
			get{return _privatizeMedicalYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_privatizeMedicalYN = value.Substring(0,1);
					return;
				}
				_privatizeMedicalYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 63, one character at offset 429.
		/// </summary>
		public string PrivatizeMoneyYN
		{
			get{return _privatizeMoneyYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_privatizeMoneyYN = value.Substring(0,1);
					return;
				}
				_privatizeMoneyYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 64, one character at offset 430.
		/// </summary>
		public string UseYearsYN
		{
			get{return _useYearsYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_useYearsYN = value.Substring(0,1);
					return;
				}
				_useYearsYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 65, one character at offset 431.
		/// </summary>
		public string UseFurloughYN
		{
			get{return _useFurloughYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_useFurloughYN = value.Substring(0,1);
					return;
				}
				_useFurloughYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 66, one character at offset 432.
		/// </summary>
		public string SubsequentClassType
		{
			get{return _subsequentClassType;}
			set
			{
				
				if(value.Length > 1)
				{
					_subsequentClassType = value.Substring(0,1);
					return;
				}
				_subsequentClassType = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 67, offsets 433–434, width 2.
		/// </summary>
		public string DefaultCustodyStatus
		{
			get{return _defaultCustodyStatus;}
			set
			{
				
				if(value.Length > 2)
				{
					_defaultCustodyStatus = value.Substring(0,2);
					return;
				}
				_defaultCustodyStatus = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// Field 68, one character at offset 435.
		/// </summary>
		public string ParoleYN
		{
			get{return _paroleYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_paroleYN = value.Substring(0,1);
					return;
				}
				_paroleYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 69, offsets 436–443, width 8, kept as text with no date parsing.
		/// </summary>
		public string AnalProcDate
		{
			get{return _analProcDate;}
			set
			{
				
				if(value.Length > 8)
				{
					_analProcDate = value.Substring(0,8);
					return;
				}
				_analProcDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Field 70, one character at offset 444.
		/// </summary>
		public string TransDivYN
		{
			get{return _transDivYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_transDivYN = value.Substring(0,1);
					return;
				}
				_transDivYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 71, one character at offset 445.
		/// </summary>
		public string TransSubDivYN
		{
			get{return _transSubDivYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_transSubDivYN = value.Substring(0,1);
					return;
				}
				_transSubDivYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 72, one character at offset 446.
		/// </summary>
		public string JailDivYN
		{
			get{return _jailDivYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_jailDivYN = value.Substring(0,1);
					return;
				}
				_jailDivYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 73, one character at offset 447.
		/// </summary>
		public string JailSubDivYN
		{
			get{return _jailSubDivYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_jailSubDivYN = value.Substring(0,1);
					return;
				}
				_jailSubDivYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 74, one character at offset 448.
		/// </summary>
		public string ExportJailAttendance
		{
			get{return _exportJailAttendance;}
			set
			{
				
				if(value.Length > 1)
				{
					_exportJailAttendance = value.Substring(0,1);
					return;
				}
				_exportJailAttendance = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 75, one character at offset 449.
		/// </summary>
		public string ExportTransportAttendance
		{
			get{return _exportTransportAttendance;}
			set
			{
				
				if(value.Length > 1)
				{
					_exportTransportAttendance = value.Substring(0,1);
					return;
				}
				_exportTransportAttendance = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 76, offsets 450–452, width 3, kept as text.
		/// </summary>
		public string MaximumFileSize
		{
			get{return _maximumFileSize;}
			set
			{
				
				if(value.Length > 3)
				{
					_maximumFileSize = value.Substring(0,3);
					return;
				}
				_maximumFileSize = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// Field 77, one character at offset 453.
		/// </summary>
		public string FileSizeUnitType
		{
			get{return _fileSizeUnitType;}
			set
			{
				
				if(value.Length > 1)
				{
					_fileSizeUnitType = value.Substring(0,1);
					return;
				}
				_fileSizeUnitType = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 78, offsets 454–463, width 10.
		/// </summary>
		public string DefaultAgency
		{
			get{return _defaultAgency;}
			set
			{
				
				if(value.Length > 10)
				{
					_defaultAgency = value.Substring(0,10);
					return;
				}
				_defaultAgency = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// Field 79, one character at offset 464.
		/// </summary>
		public string MBCCExportYN
		{
			get{return _mBCCExportYN;}
			set
			{
				
				if(value.Length > 1)
				{
					_mBCCExportYN = value.Substring(0,1);
					return;
				}
				_mBCCExportYN = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 80, one character at offset 465.
		/// </summary>
		public string MNSearchES
		{
			get{return _mNSearchES;}
			set
			{
				
				if(value.Length > 1)
				{
					_mNSearchES = value.Substring(0,1);
					return;
				}
				_mNSearchES = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Field 81, offsets 466–599, width 134; it closes the record at exactly 600 characters.
		/// </summary>
		public string Filler
		{
			get{return _filler;}
			set
			{
				
				if(value.Length > 134)
				{
					_filler = value.Substring(0,134);
					return;
				}
				_filler = GetAutoTrimmedField(value, 134);
			}
		}

		/// <summary>
		/// Fields start as unpadded empty strings, so tGetFieldValue returns "" until something is
		/// assigned, while tRecBuffer still yields 600 spaces.
		/// </summary>
		public JDepartString()
		{
			
		}


		#region IDispose Interface
		/// <summary>
		/// Marks the instance disposed; no resources are released here.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
            GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The flag is set once; later calls find it already true and do nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion IDispose Interface

		/// <summary>
		/// Maps a field number to its property name; a number outside 0–81 returns an empty string.
		/// The tRecBuffer loops use it to spot a VarPortion field.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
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
					return "Phone";
				case 8:
					return "CasePrefix";
				case 9:
					return "NextInfraction";
				case 10:
					return "StatePoliceYN";
				case 11:
					return "MultiJurYN";
				case 12:
					return "SecurityYN";
				case 13:
					return "GeoYN";
				case 14:
					return "LocalAreaNetworkYN";
				case 15:
					return "BackfillJurYN";
				case 16:
					return "Troop";
				case 17:
					return "Barracks";
				case 18:
					return "RegistryDesignator";
				case 19:
					return "OBTNcode";
				case 20:
					return "ORI";
				case 21:
					return "Area";
				case 22:
					return "Exchange";
				case 23:
					return "Jur";
				case 24:
					return "ZALVERORegString";
				case 25:
					return "NextInmateID";
				case 26:
					return "UseMailYN";
				case 27:
					return "AllowResetYN";
				case 28:
					return "ImagingOption";
				case 29:
					return "CentralIntakeDBYN";
				case 30:
					return "AllowAllThatApplyYN";
				case 31:
					return "AutoDefaultDefTransportYN";
				case 32:
					return "DefStart";
				case 33:
					return "DefDestination";
				case 34:
					return "DefReason";
				case 35:
					return "TrackVisitorAddressYN";
				case 36:
					return "TrackVisitorSSNDOBYN";
				case 37:
					return "TrackVisitorRaceSexYN";
				case 38:
					return "NextJail";
				case 39:
					return "UseSecondMailLogonYN";
				case 40:
					return "Filler1";
				case 41:
					return "ClassType";
				case 42:
					return "DaysBetweenMinClass";
				case 43:
					return "DaysBetweenMedClass";
				case 44:
					return "DaysBetweenMaxClass";
				case 45:
					return "DefaultAgencyConvertedIfChar155";
				case 46:
					return "DefaultComplex";
				case 47:
					return "InmateIDResetYN";
				case 48:
					return "InmateIDPrefix";
				case 49:
					return "InmateIDSufix";
				case 50:
					return "TransportYNO";
				case 51:
					return "TreeFirstInitial";
				case 52:
					return "TreeFirstReClass";
				case 53:
					return "BailAdminFee";
				case 54:
					return "Court";
				case 55:
					return "GeoForceIntersectionYN";
				case 56:
					return "TimeOffOnTheFlyJailYN";
				case 57:
					return "TimeOffOnTheFlyTransportYN";
				case 58:
					return "NotUsed1";
				case 59:
					return "NotUsed2";
				case 60:
					return "DaysBetweenMedical";
				case 61:
					return "DefaultBookingReason";
				case 62:
					return "PrivatizeMedicalYN";
				case 63:
					return "PrivatizeMoneyYN";
				case 64:
					return "UseYearsYN";
				case 65:
					return "UseFurloughYN";
				case 66:
					return "SubsequentClassType";
				case 67:
					return "DefaultCustodyStatus";
				case 68:
					return "ParoleYN";
				case 69:
					return "AnalProcDate";
				case 70:
					return "TransDivYN";
				case 71:
					return "TransSubDivYN";
				case 72:
					return "JailDivYN";
				case 73:
					return "JailSubDivYN";
				case 74:
					return "ExportJailAttendance";
				case 75:
					return "ExportTransportAttendance";
				case 76:
					return "MaximumFileSize";
				case 77:
					return "FileSizeUnitType";
				case 78:
					return "DefaultAgency";
				case 79:
					return "MBCCExportYN";
				case 80:
					return "MNSearchES";
				case 81:
					return "Filler";
			}
			return string.Empty;
		}
		/// <summary>
		/// Inverse of tFieldName with an exact, case-sensitive match, so "deptname" is not found;
		/// unknown names return -1, which the other lookups treat as out of range.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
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
				case "Phone":
					return 7;
				case "CasePrefix":
					return 8;
				case "NextInfraction":
					return 9;
				case "StatePoliceYN":
					return 10;
				case "MultiJurYN":
					return 11;
				case "SecurityYN":
					return 12;
				case "GeoYN":
					return 13;
				case "LocalAreaNetworkYN":
					return 14;
				case "BackfillJurYN":
					return 15;
				case "Troop":
					return 16;
				case "Barracks":
					return 17;
				case "RegistryDesignator":
					return 18;
				case "OBTNcode":
					return 19;
				case "ORI":
					return 20;
				case "Area":
					return 21;
				case "Exchange":
					return 22;
				case "Jur":
					return 23;
				case "ZALVERORegString":
					return 24;
				case "NextInmateID":
					return 25;
				case "UseMailYN":
					return 26;
				case "AllowResetYN":
					return 27;
				case "ImagingOption":
					return 28;
				case "CentralIntakeDBYN":
					return 29;
				case "AllowAllThatApplyYN":
					return 30;
				case "AutoDefaultDefTransportYN":
					return 31;
				case "DefStart":
					return 32;
				case "DefDestination":
					return 33;
				case "DefReason":
					return 34;
				case "TrackVisitorAddressYN":
					return 35;
				case "TrackVisitorSSNDOBYN":
					return 36;
				case "TrackVisitorRaceSexYN":
					return 37;
				case "NextJail":
					return 38;
				case "UseSecondMailLogonYN":
					return 39;
				case "Filler1":
					return 40;
				case "ClassType":
					return 41;
				case "DaysBetweenMinClass":
					return 42;
				case "DaysBetweenMedClass":
					return 43;
				case "DaysBetweenMaxClass":
					return 44;
				case "DefaultAgencyConvertedIfChar155":
					return 45;
				case "DefaultComplex":
					return 46;
				case "InmateIDResetYN":
					return 47;
				case "InmateIDPrefix":
					return 48;
				case "InmateIDSufix":
					return 49;
				case "TransportYNO":
					return 50;
				case "TreeFirstInitial":
					return 51;
				case "TreeFirstReClass":
					return 52;
				case "BailAdminFee":
					return 53;
				case "Court":
					return 54;
				case "GeoForceIntersectionYN":
					return 55;
				case "TimeOffOnTheFlyJailYN":
					return 56;
				case "TimeOffOnTheFlyTransportYN":
					return 57;
				case "NotUsed1":
					return 58;
				case "NotUsed2":
					return 59;
				case "DaysBetweenMedical":
					return 60;
				case "DefaultBookingReason":
					return 61;
				case "PrivatizeMedicalYN":
					return 62;
				case "PrivatizeMoneyYN":
					return 63;
				case "UseYearsYN":
					return 64;
				case "UseFurloughYN":
					return 65;
				case "SubsequentClassType":
					return 66;
				case "DefaultCustodyStatus":
					return 67;
				case "ParoleYN":
					return 68;
				case "AnalProcDate":
					return 69;
				case "TransDivYN":
					return 70;
				case "TransSubDivYN":
					return 71;
				case "JailDivYN":
					return 72;
				case "JailSubDivYN":
					return 73;
				case "ExportJailAttendance":
					return 74;
				case "ExportTransportAttendance":
					return 75;
				case "MaximumFileSize":
					return 76;
				case "FileSizeUnitType":
					return 77;
				case "DefaultAgency":
					return 78;
				case "MBCCExportYN":
					return 79;
				case "MNSearchES":
					return 80;
				case "Filler":
					return 81;
			}
			return -1;
		}
		/// <summary>
		/// Zero-based offset of each field; each equals the previous start plus the previous width,
		/// e.g. Address2 at 85 = 60 + 25. tRecBuffer does not read it, so changing a width means
		/// updating this table, tFieldLength, the setter's cap and _fixedRecordLength together.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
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
					return 186;
				case 9:
					return 189;
				case 10:
					return 197;
				case 11:
					return 198;
				case 12:
					return 199;
				case 13:
					return 200;
				case 14:
					return 201;
				case 15:
					return 202;
				case 16:
					return 203;
				case 17:
					return 206;
				case 18:
					return 209;
				case 19:
					return 219;
				case 20:
					return 222;
				case 21:
					return 231;
				case 22:
					return 234;
				case 23:
					return 237;
				case 24:
					return 240;
				case 25:
					return 301;
				case 26:
					return 309;
				case 27:
					return 310;
				case 28:
					return 311;
				case 29:
					return 312;
				case 30:
					return 313;
				case 31:
					return 314;
				case 32:
					return 315;
				case 33:
					return 317;
				case 34:
					return 319;
				case 35:
					return 321;
				case 36:
					return 322;
				case 37:
					return 323;
				case 38:
					return 324;
				case 39:
					return 332;
				case 40:
					return 333;
				case 41:
					return 340;
				case 42:
					return 341;
				case 43:
					return 345;
				case 44:
					return 349;
				case 45:
					return 353;
				case 46:
					return 359;
				case 47:
					return 361;
				case 48:
					return 362;
				case 49:
					return 372;
				case 50:
					return 382;
				case 51:
					return 383;
				case 52:
					return 387;
				case 53:
					return 391;
				case 54:
					return 393;
				case 55:
					return 403;
				case 56:
					return 404;
				case 57:
					return 405;
				case 58:
					return 406;
				case 59:
					return 414;
				case 60:
					return 422;
				case 61:
					return 426;
				case 62:
					return 428;
				case 63:
					return 429;
				case 64:
					return 430;
				case 65:
					return 431;
				case 66:
					return 432;
				case 67:
					return 433;
				case 68:
					return 435;
				case 69:
					return 436;
				case 70:
					return 444;
				case 71:
					return 445;
				case 72:
					return 446;
				case 73:
					return 447;
				case 74:
					return 448;
				case 75:
					return 449;
				case 76:
					return 450;
				case 77:
					return 453;
				case 78:
					return 454;
				case 79:
					return 464;
				case 80:
					return 465;
				case 81:
					return 466;
			}
			// An unknown field number gets 0, the same as field 0, so callers cannot tell them
			// apart by offset alone.
			return 0;
		}
	
		/// <summary>
		/// Width of each field in characters; the 82 widths add up to 600. tRecBuffer uses these to
		/// pad on output and to slice on input.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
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
					return 14;
				case 8:
					return 3;
				case 9:
					return 8;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 3;
				case 17:
					return 3;
				case 18:
					return 10;
				case 19:
					return 3;
				case 20:
					return 9;
				case 21:
					return 3;
				case 22:
					return 3;
				case 23:
					return 3;
				case 24:
					return 61;
				case 25:
					return 8;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 1;
				case 31:
					return 1;
				case 32:
					return 2;
				case 33:
					return 2;
				case 34:
					return 2;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 8;
				case 39:
					return 1;
				case 40:
					return 7;
				case 41:
					return 1;
				case 42:
					return 4;
				case 43:
					return 4;
				case 44:
					return 4;
				case 45:
					return 6;
				case 46:
					return 2;
				case 47:
					return 1;
				case 48:
					return 10;
				case 49:
					return 10;
				case 50:
					return 1;
				case 51:
					return 4;
				case 52:
					return 4;
				case 53:
					return 2;
				case 54:
					return 10;
				case 55:
					return 1;
				case 56:
					return 1;
				case 57:
					return 1;
				case 58:
					return 8;
				case 59:
					return 8;
				case 60:
					return 4;
				case 61:
					return 2;
				case 62:
					return 1;
				case 63:
					return 1;
				case 64:
					return 1;
				case 65:
					return 1;
				case 66:
					return 1;
				case 67:
					return 2;
				case 68:
					return 1;
				case 69:
					return 8;
				case 70:
					return 1;
				case 71:
					return 1;
				case 72:
					return 1;
				case 73:
					return 1;
				case 74:
					return 1;
				case 75:
					return 1;
				case 76:
					return 3;
				case 77:
					return 1;
				case 78:
					return 10;
				case 79:
					return 1;
				case 80:
					return 1;
				case 81:
					return 134;
			}
			// Unknown field numbers get width 0.
			return 0;
		}

		/// <summary>
		/// Returns the stored value through its property, so it is padded or trimmed as stored, not
		/// padded to width here; unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return DeptName;
				case 1:
					return Address1;
				case 2:
					return Address2;
				case 3:
					return City;
				case 4:
					return State;
				case 5:
					return Zip;
				case 6:
					return County;
				case 7:
					return Phone;
				case 8:
					return CasePrefix;
				case 9:
					return NextInfraction;
				case 10:
					return StatePoliceYN;
				case 11:
					return MultiJurYN;
				case 12:
					return SecurityYN;
				case 13:
					return GeoYN;
				case 14:
					return LocalAreaNetworkYN;
				case 15:
					return BackfillJurYN;
				case 16:
					return Troop;
				case 17:
					return Barracks;
				case 18:
					return RegistryDesignator;
				case 19:
					return OBTNcode;
				case 20:
					return ORI;
				case 21:
					return Area;
				case 22:
					return Exchange;
				case 23:
					return Jur;
				case 24:
					return ZALVERORegString;
				case 25:
					return NextInmateID;
				case 26:
					return UseMailYN;
				case 27:
					return AllowResetYN;
				case 28:
					return ImagingOption;
				case 29:
					return CentralIntakeDBYN;
				case 30:
					return AllowAllThatApplyYN;
				case 31:
					return AutoDefaultDefTransportYN;
				case 32:
					return DefStart;
				case 33:
					return DefDestination;
				case 34:
					return DefReason;
				case 35:
					return TrackVisitorAddressYN;
				case 36:
					return TrackVisitorSSNDOBYN;
				case 37:
					return TrackVisitorRaceSexYN;
				case 38:
					return NextJail;
				case 39:
					return UseSecondMailLogonYN;
				case 40:
					return Filler1;
				case 41:
					return ClassType;
				case 42:
					return DaysBetweenMinClass;
				case 43:
					return DaysBetweenMedClass;
				case 44:
					return DaysBetweenMaxClass;
				case 45:
					return DefaultAgencyConvertedIfChar155;
				case 46:
					return DefaultComplex;
				case 47:
					return InmateIDResetYN;
				case 48:
					return InmateIDPrefix;
				case 49:
					return InmateIDSufix;
				case 50:
					return TransportYNO;
				case 51:
					return TreeFirstInitial;
				case 52:
					return TreeFirstReClass;
				case 53:
					return BailAdminFee;
				case 54:
					return Court;
				case 55:
					return GeoForceIntersectionYN;
				case 56:
					return TimeOffOnTheFlyJailYN;
				case 57:
					return TimeOffOnTheFlyTransportYN;
				case 58:
					return NotUsed1;
				case 59:
					return NotUsed2;
				case 60:
					return DaysBetweenMedical;
				case 61:
					return DefaultBookingReason;
				case 62:
					return PrivatizeMedicalYN;
				case 63:
					return PrivatizeMoneyYN;
				case 64:
					return UseYearsYN;
				case 65:
					return UseFurloughYN;
				case 66:
					return SubsequentClassType;
				case 67:
					return DefaultCustodyStatus;
				case 68:
					return ParoleYN;
				case 69:
					return AnalProcDate;
				case 70:
					return TransDivYN;
				case 71:
					return TransSubDivYN;
				case 72:
					return JailDivYN;
				case 73:
					return JailSubDivYN;
				case 74:
					return ExportJailAttendance;
				case 75:
					return ExportTransportAttendance;
				case 76:
					return MaximumFileSize;
				case 77:
					return FileSizeUnitType;
				case 78:
					return DefaultAgency;
				case 79:
					return MBCCExportYN;
				case 80:
					return MNSearchES;
				case 81:
					return Filler;
			}
			return string.Empty;
		}
		/// <summary>
		/// Routes through each property setter so the width cap and trim-or-pad rule apply exactly
		/// as for direct assignment; an unknown number matches no case and changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
				switch(fieldNumber)
				{
					case 0:
						DeptName = fieldValue;
						break;
					case 1:
						Address1 = fieldValue;
						break;
					case 2:
						Address2 = fieldValue;
						break;
					case 3:
						City = fieldValue;
						break;
					case 4:
						State = fieldValue;
						break;
					case 5:
						Zip = fieldValue;
						break;
					case 6:
						County = fieldValue;
						break;
					case 7:
						Phone = fieldValue;
						break;
					case 8:
						CasePrefix = fieldValue;
						break;
					case 9:
						NextInfraction = fieldValue;
						break;
					case 10:
						StatePoliceYN = fieldValue;
						break;
					case 11:
						MultiJurYN = fieldValue;
						break;
					case 12:
						SecurityYN = fieldValue;
						break;
					case 13:
						GeoYN = fieldValue;
						break;
					case 14:
						LocalAreaNetworkYN = fieldValue;
						break;
					case 15:
						BackfillJurYN = fieldValue;
						break;
					case 16:
						Troop = fieldValue;
						break;
					case 17:
						Barracks = fieldValue;
						break;
					case 18:
						RegistryDesignator = fieldValue;
						break;
					case 19:
						OBTNcode = fieldValue;
						break;
					case 20:
						ORI = fieldValue;
						break;
					case 21:
						Area = fieldValue;
						break;
					case 22:
						Exchange = fieldValue;
						break;
					case 23:
						Jur = fieldValue;
						break;
					case 24:
						ZALVERORegString = fieldValue;
						break;
					case 25:
						NextInmateID = fieldValue;
						break;
					case 26:
						UseMailYN = fieldValue;
						break;
					case 27:
						AllowResetYN = fieldValue;
						break;
					case 28:
						ImagingOption = fieldValue;
						break;
					case 29:
						CentralIntakeDBYN = fieldValue;
						break;
					case 30:
						AllowAllThatApplyYN = fieldValue;
						break;
					case 31:
						AutoDefaultDefTransportYN = fieldValue;
						break;
					case 32:
						DefStart = fieldValue;
						break;
					case 33:
						DefDestination = fieldValue;
						break;
					case 34:
						DefReason = fieldValue;
						break;
					case 35:
						TrackVisitorAddressYN = fieldValue;
						break;
					case 36:
						TrackVisitorSSNDOBYN = fieldValue;
						break;
					case 37:
						TrackVisitorRaceSexYN = fieldValue;
						break;
					case 38:
						NextJail = fieldValue;
						break;
					case 39:
						UseSecondMailLogonYN = fieldValue;
						break;
					case 40:
						Filler1 = fieldValue;
						break;
					case 41:
						ClassType = fieldValue;
						break;
					case 42:
						DaysBetweenMinClass = fieldValue;
						break;
					case 43:
						DaysBetweenMedClass = fieldValue;
						break;
					case 44:
						DaysBetweenMaxClass = fieldValue;
						break;
					case 45:
						DefaultAgencyConvertedIfChar155 = fieldValue;
						break;
					case 46:
						DefaultComplex = fieldValue;
						break;
					case 47:
						InmateIDResetYN = fieldValue;
						break;
					case 48:
						InmateIDPrefix = fieldValue;
						break;
					case 49:
						InmateIDSufix = fieldValue;
						break;
					case 50:
						TransportYNO = fieldValue;
						break;
					case 51:
						TreeFirstInitial = fieldValue;
						break;
					case 52:
						TreeFirstReClass = fieldValue;
						break;
					case 53:
						BailAdminFee = fieldValue;
						break;
					case 54:
						Court = fieldValue;
						break;
					case 55:
						GeoForceIntersectionYN = fieldValue;
						break;
					case 56:
						TimeOffOnTheFlyJailYN = fieldValue;
						break;
					case 57:
						TimeOffOnTheFlyTransportYN = fieldValue;
						break;
					case 58:
						NotUsed1 = fieldValue;
						break;
					case 59:
						NotUsed2 = fieldValue;
						break;
					case 60:
						DaysBetweenMedical = fieldValue;
						break;
					case 61:
						DefaultBookingReason = fieldValue;
						break;
					case 62:
						PrivatizeMedicalYN = fieldValue;
						break;
					case 63:
						PrivatizeMoneyYN = fieldValue;
						break;
					case 64:
						UseYearsYN = fieldValue;
						break;
					case 65:
						UseFurloughYN = fieldValue;
						break;
					case 66:
						SubsequentClassType = fieldValue;
						break;
					case 67:
						DefaultCustodyStatus = fieldValue;
						break;
					case 68:
						ParoleYN = fieldValue;
						break;
					case 69:
						AnalProcDate = fieldValue;
						break;
					case 70:
						TransDivYN = fieldValue;
						break;
					case 71:
						TransSubDivYN = fieldValue;
						break;
					case 72:
						JailDivYN = fieldValue;
						break;
					case 73:
						JailSubDivYN = fieldValue;
						break;
					case 74:
						ExportJailAttendance = fieldValue;
						break;
					case 75:
						ExportTransportAttendance = fieldValue;
						break;
					case 76:
						MaximumFileSize = fieldValue;
						break;
					case 77:
						FileSizeUnitType = fieldValue;
						break;
					case 78:
						DefaultAgency = fieldValue;
						break;
					case 79:
						MBCCExportYN = fieldValue;
						break;
					case 80:
						MNSearchES = fieldValue;
						break;
					case 81:
						Filler = fieldValue;
						break;
				}
		}

		/// <summary>
		/// Blanks every field through its setter; with AutoTrimFields off each becomes spaces to
		/// its width, with it on each becomes an empty string, and tRecBuffer gives 600 spaces
		/// either way.
		/// </summary>
		public void tClearRec()
		{
			for(short x = 0; x <= (tFieldCount - 1); ++x)
			{
				tSetFieldValue(x, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by passing its serialized buffer through this instance's parser;
		/// any failure leaves this instance blanked instead of partly copied.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Compares simple type names only, not namespaces or assemblies.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer by reflection and parses it here, so this
						// instance's AutoTrimFields, not the source's, decides how values are
						// stored. If the source's type has the same name but is not this type,
						// GetValue throws and the catch blanks the record.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A source of a differently named type leaves this record blank.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					// A null source also blanks the record: the empty buffer makes the first
					// GetField fail, so every field is set to empty.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception from reflection or parsing ends in the same blank record.
				tRecBuffer = string.Empty;
			}
		}

		#region local methods
		/// <summary>
		/// Used only for values that already fit their width; Trim removes leading and trailing
		/// whitespace, while PadRight adds spaces on the right only.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		/// <summary>
		/// Input string being split by the tRecBuffer setter; set by PrepGetField and read by
		/// GetField.
		/// </summary>
		private string _recordToSplit		= string.Empty;
		/// <summary>
		/// One-based read cursor into _recordToSplit. It is 1 after PrepGetField and -1 once the
		/// input is used up or a read fails; at zero or below GetField returns empty.
		/// </summary>
		private short _nextStartField		= 0;
		
		/// <summary>
		/// Output accumulated by AddToRecord between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild		= string.Empty;
		#region private methods
		/// <summary>
		/// Must run before a build, since AddToRecord appends to whatever is already here.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive width pads the field on the right; zero or a negative width appends it
		/// unchanged. PadRight never shortens, so a longer value would push later fields right.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}
		
		/// <summary>
		/// Starting at 1 rather than 0 keeps 0 and below free to mean that reading has stopped.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters, or the rest of the input when fieldLength is
		/// zero or negative, and moves the cursor past them.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = string.Empty;
			
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain, so a short
						// tail is dropped, not read in part. Example: Filler needs offsets
						// 466–599; a 550-character input leaves Filler empty.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Consuming the input exactly moves the cursor past the end: a
						// 600-character record ends with the cursor at 601, which becomes -1.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Reading the remainder always ends parsing.
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also reached for a null input, so the field and all later ones come back empty
				// rather than the exception escaping.
				_nextStartField = -1;
				return string.Empty;
			}
			
			return fieldValue;
		}
		
		/// <summary>
		/// Pads the built record to at least smallestLength characters; it never cuts a longer one.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToGet = string.Empty;
		
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					// PadRight lengthens the record to exactly smallestLength, so the Substring
					// returns the whole padded string: a 590-character build gets 10 trailing
					// spaces.
					recordToGet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToGet = _recordToBuild;
				}
			}
			else
			{
				// A record already at or above the length is returned as built, with nothing cut
				// off.
				recordToGet = _recordToBuild;
			}
			
			return recordToGet;
		}
		#endregion private methods
		#endregion local methods
	}
}
#endregion JDepartString
