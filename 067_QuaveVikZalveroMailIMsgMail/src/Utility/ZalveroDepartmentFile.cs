/*
 * Exposes one fixed-width department record, read from DEPART.ZUR, as read-only string properties.
 * The constructor builds the path and reads the file once into a 1000-byte buffer, starting at
 * index 1. After that, each property decodes its own fixed slice of the buffer as ASCII on every
 * get, with no trimming or parsing. Nothing rereads the file, so every value is a snapshot taken
 * at construction. If the file is missing, or reading fails with an IOException, the buffer stays
 * all zero and each property returns NUL characters of its width.
 */
using System;
using System.IO;
using System.Text;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
	/// <summary>
	/// File byte 0 lands at buffer index 1, so each property's offset equals the field's 1-based
	/// column in the record. For example, Phone at offset 173 returns file bytes 172 through 185.
	/// </summary>
	public class ZalveroDepartmentFile
	{
		/// <summary>
		/// ASCIIEncoding turns each byte into one char, so a field of width N always yields a
		/// string of exactly N chars, and bytes above 0x7F decode as '?'.
		/// </summary>
		private	ASCIIEncoding			encoder				= new System.Text.ASCIIEncoding();
		/// <summary>
		/// Allocated at 1000 bytes in the constructor. Index 0 is never written, and the properties
		/// together read only indexes 1 through 691, so the remaining bytes are loaded but not
		/// exposed.
		/// </summary>
		private	byte[]					recordBuffer;

        #region ZalveroDepartmentFile Properties
        /// <summary>
        /// Fields lie back to back with no gaps: each one starts where the previous one ends.
        /// DeptName covers 1 to 60 and Address1 starts at 61, so changing any width means shifting
        /// every later offset.
        /// </summary>
        public 	string	DeptName
		{
			get{return encoder.GetString( recordBuffer, 1, 60 );}
		}

		public 	string	Address1
		{
			get{return encoder.GetString( recordBuffer, 61, 25 );}
		}

		public 	string	Address2
		{
			get{return encoder.GetString( recordBuffer, 86, 25 );}
		}

		public 	string	City
		{
			get{return encoder.GetString( recordBuffer, 111, 25 );}
		}

		public 	string	State
		{
			// Two bytes at 136 and 137; Zip follows at 136 + 2 = 138.
			get{return encoder.GetString( recordBuffer, 136, 2 );}
		}
		
		public 	string	Zip
		{
			get{return encoder.GetString( recordBuffer, 138, 10 );}
		}

		public 	string	County
		{
			get{return encoder.GetString( recordBuffer, 148, 25 );}
		}
		
		public 	string	Phone
		{
			// Fourteen bytes, 173 through 186, returned exactly as stored, including any trailing
			// spaces or NULs. CasePrefix then starts at 187.
			get{return encoder.GetString( recordBuffer, 173, 14 );}
		}

		public 	string	CasePrefix
		{
			get{return encoder.GetString( recordBuffer, 187, 3 );}
		}

		public 	string	PrePrintedForm
		{
			get{return encoder.GetString( recordBuffer, 190, 1 );}
		}

		public 	string	AllCanViewYN
		{
			// Single-byte flag returned as a one-character string. The getter does not interpret
			// it, so callers compare the character themselves, and the same holds for every other
			// one-byte field here.
			get{return encoder.GetString( recordBuffer, 191, 1 );}
		}

		public 	string	UseCaseManagementYN
		{
			get{return encoder.GetString( recordBuffer, 192, 1 );}
		}

		public 	string	BailAdminFee
		{
			// Two bytes of text at 193 and 194, returned unparsed, so a blank or non-numeric value
			// reaches callers unchanged.
			get{return encoder.GetString( recordBuffer, 193, 2 );}
		}

		public 	string	NoNarrativeDatesYN
		{
			get{return encoder.GetString( recordBuffer, 195, 1 );}
		}

		public 	string	NoGreyScaleYN
		{
			get{return encoder.GetString( recordBuffer, 196, 1 );}
		}

		public 	string	JurDescInCallLocYN
		{
			get{return encoder.GetString( recordBuffer, 197, 1 );}
		}

		public 	string	MapYN
		{
			get{return encoder.GetString( recordBuffer, 198, 1 );}
		}

		public 	string	FileLabelByNum
		{
			get{return encoder.GetString( recordBuffer, 199, 1 );}
		}

		public 	string	NextWarrant
		{
			// Start of nine consecutive 8-byte fields at 200, 208, 216 and so on up to 264. The
			// last of them ends at 271, which is why DefDistrict begins at 272.
			get{return encoder.GetString( recordBuffer, 200, 8 );}
		}

		public 	string	NextCall
		{
			get{return encoder.GetString( recordBuffer, 208, 8 );}
		}

		public 	string	NextAccident
		{
			get{return encoder.GetString( recordBuffer, 216, 8 );}
		}

		public 	string	NextIncident
		{
			get{return encoder.GetString( recordBuffer, 224, 8 );}
		}

		public 	string	NextArrest
		{
			get{return encoder.GetString( recordBuffer, 232, 8 );}
		}

		public 	string	NextRegistration
		{
			get{return encoder.GetString( recordBuffer, 240, 8 );}
		}

		public 	string	NextFieldInterview
		{
			get{return encoder.GetString( recordBuffer, 248, 8 );}
		}

		public 	string	NextRestraint
		{
			get{return encoder.GetString( recordBuffer, 256, 8 );}
		}

		public 	string	NextProperty
		{
			get{return encoder.GetString( recordBuffer, 264, 8 );}
		}

		public 	string	DefDistrict
		{
			// Six bytes, 272 through 277, directly after NextProperty.
			get{return encoder.GetString( recordBuffer, 272, 6 );}
		}

		public 	string	AllCallInfoInTearSheetsYN
		{
			get{return encoder.GetString( recordBuffer, 278, 1 );}
		}

		public 	string	RegionalNMSYN
		{
			get{return encoder.GetString( recordBuffer, 279, 1 );}
		}

		public 	string	Alarm09YN
		{
			get{return encoder.GetString( recordBuffer, 280, 1 );}
		}

		public 	string	DefOffInitReason
		{
			// Four bytes, 281 through 284, so FMSMapCallsYN sits at 285.
			get{return encoder.GetString( recordBuffer, 281, 4 );}
		}

		public 	string	FMSMapCallsYN
		{
			get{return encoder.GetString( recordBuffer, 285, 1 );}
		}

		public 	string	DefPost
		{
			get{return encoder.GetString( recordBuffer, 286, 6 );}
		}

		public 	string	MNSearchES
		{
			get{return encoder.GetString( recordBuffer, 292, 1 );}
		}

		public 	string	MobileActivated
		{
			get{return encoder.GetString( recordBuffer, 293, 1 );}
		}

		public 	string	CollegeInstalledYN
		{
			get{return encoder.GetString( recordBuffer, 294, 1 );}
		}

		public 	string	TearSheetsYN
		{
			get{return encoder.GetString( recordBuffer, 295, 1 );}
		}
		
		public 	string	CallVehMasterNamesYN
		{
			get{return encoder.GetString( recordBuffer, 296, 1 );}
		}

		public 	string	PPartyMasterNamesYN
		{
			get{return encoder.GetString( recordBuffer, 297, 1 );}
		}

		public 	string	FireAttendYN
		{
			get{return encoder.GetString( recordBuffer, 298, 1 );}
		}

		public 	string	CallsForServiceYNS
		{
			get{return encoder.GetString( recordBuffer, 299, 1 );}
		}

		public 	string	AllowCaseNumGenYNM
		{
			get{return encoder.GetString( recordBuffer, 300, 1  );}
		}
		
		public 	string	StatePoliceYN
		{
			get{return encoder.GetString( recordBuffer, 301, 1 );}
		}

		public 	string	MultiJurYN
		{
			get{return encoder.GetString( recordBuffer, 302, 1 );}
		}

		public 	string	DispatchFireYN
		{
			get{return encoder.GetString( recordBuffer, 303, 1 );}
		}

		public 	string	SecurityYN
		{
			get{return encoder.GetString( recordBuffer, 304, 1 );}
		}

		public 	string	GeoYN
		{
			get{return encoder.GetString( recordBuffer, 305, 1 );}
		}

		public 	string	LocalAreaNetworkYN
		{
			get{return encoder.GetString( recordBuffer, 306, 1 );}
		}
		
		public 	string	BackfillJurYN
		{
			get{return encoder.GetString( recordBuffer, 307, 1 );}
		}

		public 	string	CentralPoliceDBYN
		{
			get{return encoder.GetString( recordBuffer, 308, 1 );}
		}

		public 	string	UpdateSexCrimeYN
		{
			get{return encoder.GetString( recordBuffer, 309, 1 );}
		}

		public 	string	LastIBRerror
		{
			// Eight raw characters, 310 through 317; no date or number conversion is done here.
			get{return encoder.GetString( recordBuffer, 310, 8 );}
		}

		public 	string	LastIBRgen
		{
			get{return encoder.GetString( recordBuffer, 318, 8 );}
		}

		public 	string	IBRbegin
		{
			get{return encoder.GetString( recordBuffer, 326, 8 );}
		}
		
		public 	string	Troop
		{
			get{return encoder.GetString( recordBuffer, 334, 3 );}
		}

		public 	string	Barracks
		{
			get{return encoder.GetString( recordBuffer, 337, 3 );}
		}

		public 	string	RegistryDesignator
		{
			get{return encoder.GetString( recordBuffer, 340, 10 );}
		}

		public 	string	OBTNcode
		{
			get{return encoder.GetString( recordBuffer, 350, 3 );}
		}

		public 	string	ORI
		{
			// Nine bytes, 353 through 361, so SimulatorNum starts at 362 and runs for 13 bytes to
			// 374.
			get{return encoder.GetString( recordBuffer, 353, 9 );}
		}
		
		public 	string	SimulatorNum
		{
			get{return encoder.GetString( recordBuffer, 362, 13 );}
		}
		
		public 	string	BreathalyzerType
		{
			get{return encoder.GetString( recordBuffer, 375, 1 );}
		}
		
		public 	string	JuvenileAge
		{
			get{return encoder.GetString( recordBuffer, 376, 2 );}
		}
		
		public 	string	Court
		{
			get{return encoder.GetString( recordBuffer, 378, 10 );}
		}

		public 	string	Area
		{
			get{return encoder.GetString( recordBuffer, 388, 3 );}
		}
		
		public 	string	Exchange
		{
			get{return encoder.GetString( recordBuffer, 391, 3 );}
		}
		
		public 	string	Jur
		{
			get{return encoder.GetString( recordBuffer, 394, 3 );}
		}

		public 	string	CourtOfficer
		{
			get{return encoder.GetString( recordBuffer, 397, 7 );}
		}

		public 	string	ZALVERORegString
		{
			// Sixty-one bytes, 404 through 464, the same width as the field of the same name in
			// the EDEPART record. DispType follows at 465.
			get{return encoder.GetString( recordBuffer, 404, 61 );}
		}
		
		public 	string	DispType
		{
			get{return encoder.GetString( recordBuffer, 465, 1 );}
		}
		
		public 	string	UseDivisionsYN
		{
			get{return encoder.GetString( recordBuffer, 466, 1 );}
		}
		
		public 	string	UseSecondMailLogonYN
		{
			get{return encoder.GetString( recordBuffer, 467, 1 );}
		}
		
		public 	string	TimeOffOnTheFlyYN
		{
			get{return encoder.GetString( recordBuffer, 468, 1 );}
		}
		
		public 	string	EnroutePoliceConsoleDefaultYN
		{
			get{return encoder.GetString( recordBuffer, 469, 1 );}
		}
		
		public 	string	EnrouteFireConsoleDefaultYN
		{
			get{return encoder.GetString( recordBuffer, 470, 1 );}
		}
		
		public 	string	SuggestUnassignedFireUnitYN
		{
			get{return encoder.GetString( recordBuffer, 471, 1 );}
		}
		
		public 	string	LookupListLimit
		{
			// Three characters of text at 472 to 474; any conversion to a number is left to the
			// caller.
			get{return encoder.GetString( recordBuffer, 472, 3 );}
		}
		
		public 	string	SuppressComplainingOfficer
		{
			get{return encoder.GetString( recordBuffer, 475, 1 );}
		}
		
		public 	string	Notused2
		{
			// This 6-byte slot still occupies 476 through 481. Removing it would shift
			// CentralFireDBYN and every later field by six bytes.
			get{return encoder.GetString( recordBuffer, 476, 6 );}
		}
		
		public 	string	CentralFireDBYN
		{
			get{return encoder.GetString( recordBuffer, 482, 1 );}
		}
		
		public 	string	UseMailYN
		{
			get{return encoder.GetString( recordBuffer, 483, 1 );}
		}
		
		public 	string	AllowResetYN
		{
			get{return encoder.GetString( recordBuffer, 484, 1 );}
		}
		
		public 	string	FireAssYN
		{
			get{return encoder.GetString( recordBuffer, 485, 1 );}
		}

		public 	string	SuppressDOB
		{
			get{return encoder.GetString( recordBuffer, 486, 1 );}
		}
		
		public 	string	SuppressSSN
		{
			get{return encoder.GetString( recordBuffer, 487, 1 );}
		}
		
		public 	string	SuppressPhone
		{
			get{return encoder.GetString( recordBuffer, 488, 1 );}
		}
		
		public 	string	SuppressPolice
		{
			get{return encoder.GetString( recordBuffer, 489, 1 );}
		}

		public 	string	UseMoveUpActionPlan
		{
			get{return encoder.GetString( recordBuffer, 490, 1 );}
		}
		
		public 	string	ImagingOption
		{
			get{return encoder.GetString( recordBuffer, 491, 1 );}
		}
		
		public 	string	VehicleOptionYN
		{
			get{return encoder.GetString( recordBuffer, 492, 1 );}
		}
		
		public 	string	SequentialViewerYN
		{
			get{return encoder.GetString( recordBuffer, 493, 1 );}
		}
		
		public 	string	CoveringJur
		{
			get{return encoder.GetString( recordBuffer, 494, 3 );}
		}
		
		public 	string	E911YN
		{
			get{return encoder.GetString( recordBuffer, 497, 1 );}
		}
		
		public 	string	AllowAllThatApplyYN
		{
			get{return encoder.GetString( recordBuffer, 498, 1 );}
		}
		
		public 	string	SuicideFormYN
		{
			get{return encoder.GetString( recordBuffer, 499, 1 );}
		}
		
		public 	string	AutoHazardYN
		{
			get{return encoder.GetString( recordBuffer, 500, 1 );}
		}
		
		public 	string	DefZone
		{
			get{return encoder.GetString( recordBuffer, 501, 6 );}
		}
		
		public 	string	UseSubdivisionsYN
		{
			get{return encoder.GetString( recordBuffer, 507, 1 );}
		}
		
		public 	string	SuppressSpeedBackfillYN
		{
			get{return encoder.GetString( recordBuffer, 508, 1 );}
		}
		
		public 	string	DispatchAnyDutyYN
		{
			get{return encoder.GetString( recordBuffer, 509, 1 );}
		}
		
		public 	string	DispatchAlreadyOnYN
		{
			get{return encoder.GetString( recordBuffer, 510, 1 );}
		}
		
		public 	string	AllowFieldInterview
		{
			get{return encoder.GetString( recordBuffer, 511, 1 );}
		}
		
		public 	string	CentralDispDBYN
		{
			get{return encoder.GetString( recordBuffer, 512, 1 );}
		}
		
		public 	string	GeoForceIntersectionYN
		{
			get{return encoder.GetString( recordBuffer, 513, 1 );}
		}
		
		public 	string	NotUsed
		{
			// Holds bytes 514 through 521, keeping UseBarcode at 522.
			get{return encoder.GetString( recordBuffer, 514, 8 );}
		}
		
		public 	string	UseBarcode
		{
			get{return encoder.GetString( recordBuffer, 522, 1 );}
		}
		
		public 	string	StateIntActivated
		{
			get{return encoder.GetString( recordBuffer, 523, 1 );}
		}
		
		public 	string	ConsoleUpdateMethod
		{
			get{return encoder.GetString( recordBuffer, 524, 1 );}
		}
		
		public 	string	DefPrintLogType
		{
			get{return encoder.GetString( recordBuffer, 525, 3 );}
		}
		
		public 	string	DefSingleLogType
		{
			get{return encoder.GetString( recordBuffer, 528, 3 );}
		}
		
		public 	string	BarcodeEnabled
		{
			get{return encoder.GetString( recordBuffer, 531, 1 );}
		}
		
		public 	string	LatLonNewCalls
		{
			get{return encoder.GetString( recordBuffer, 532, 1 );}
		}
		
		public 	string	DispatchingAgency
		{
			// Ten bytes, 533 through 542, followed by the one-byte MunicipalCitations at 543.
			get{return encoder.GetString( recordBuffer, 533, 10 );}
		}
		
		public 	string	MunicipalCitations
		{
			get{return encoder.GetString( recordBuffer, 543, 1 );}
		}
		
		public 	string	casePrintDates
		{
			get{return encoder.GetString( recordBuffer, 544, 1 );}
		}
		
		public 	string	AdvancedPublicSafetyInt
		{
			get{return encoder.GetString( recordBuffer, 545, 1 );}
		}
		
		public 	string	TrafficCourt
		{
			get{return encoder.GetString( recordBuffer, 546, 10 );}
		}
		
		public 	string	TrafficCourtOfficer
		{
			get{return encoder.GetString( recordBuffer, 556, 7 );}
		}
		
		public 	string	TrafficWeekDay
		{
			get{return encoder.GetString( recordBuffer, 563, 1 );}
		}
		
		public 	string	CourtStatus
		{
			// Two 10-byte fields back to back, 564 to 573 and 574 to 583, then the 8-byte
			// LastCitgen at 584.
			get{return encoder.GetString( recordBuffer, 564, 10 );}
		}
		
		public 	string	TrafficCourtStatus
		{
			get{return encoder.GetString( recordBuffer, 574, 10 );}
		}
		
		public 	string	LastCitgen
		{
			get{return encoder.GetString( recordBuffer, 584, 8 );}
		}
		
		public 	string	MoveUpCoversUsualYN
		{
			get{return encoder.GetString( recordBuffer, 592, 1 );}
		}
		
		public 	string	CentralEmsDbYN
		{
			get{return encoder.GetString( recordBuffer, 593, 1 );}
		}
		
		public 	string	XAgencyYN
		{
			get{return encoder.GetString( recordBuffer, 594, 1 );}
		}
		
		public 	string	RacialProfileYN
		{
			get{return encoder.GetString( recordBuffer, 595, 1 );}
		}
		
		public 	string	RMSIntYN
		{
			get{return encoder.GetString( recordBuffer, 596, 1 );}
		}
		
		public 	string	MPSIntYN
		{
			get{return encoder.GetString( recordBuffer, 597, 1 );}
		}
		
		public 	string	UseECitationYN
		{
			get{return encoder.GetString( recordBuffer, 598, 1 );}
		}
		
		public 	string	ECitationORI
		{
			get{return encoder.GetString( recordBuffer, 599, 3 );}
		}

		public 	string	RelayInterface
		{
			get{return encoder.GetString( recordBuffer, 602, 1 );}
		}

		public 	string	UseTxtToSpkYN
		{
			get{return encoder.GetString( recordBuffer, 603, 1 );}
		}

		public 	string	UseSpkToTxtYN
		{
			get{return encoder.GetString( recordBuffer, 604, 1 );}
		}

		public 	string	AllowMinimumVoidYN
		{
			get{return encoder.GetString( recordBuffer, 605, 1 );}
		}

		public 	string	DefaultCourtOfficer
		{
			get{return encoder.GetString( recordBuffer, 606, 1 );}
		}

		public 	string	UseSignatures
		{
			get{return encoder.GetString( recordBuffer, 607, 1 );}
		}

		public 	string	AllowCitationNum
		{
			get{return encoder.GetString( recordBuffer, 608, 1 );}
		}

		public 	string	RedactionDefault
		{
			// Two 5-byte fields: 609 to 613 here and 614 to 618 for RedactionHyperlink.
			get{return encoder.GetString( recordBuffer, 609, 5 );}
		}

		public 	string	RedactionHyperlink
		{
			get{return encoder.GetString( recordBuffer, 614, 5 );}
		}

		public 	string	AllowSOLRARA
		{
			get{return encoder.GetString( recordBuffer, 619, 1 );}
		}

		public 	string	AllowTRACS
		{
			get{return encoder.GetString( recordBuffer, 620, 1 );}
		}

		public 	string	MNMPSExactMatchYN
		{
			get{return encoder.GetString( recordBuffer, 621, 1 );}
		}

		public 	string	UseDVSAYN
		{
			get{return encoder.GetString( recordBuffer, 622, 1 );}
		}

		public 	string	AccidentDiagramToolYN
		{
			get{return encoder.GetString( recordBuffer, 623, 1 );}
		}

		public 	string	NextDVSA
		{
			get{return encoder.GetString( recordBuffer, 624, 8 );}
		}

		public 	string	ActivateTRACSAccidentYN
		{
			get{return encoder.GetString( recordBuffer, 632, 1 );}
		}

		public 	string	ActivateTRACSCitationYN
		{
			get{return encoder.GetString( recordBuffer, 633, 1 );}
		}

		public 	string	DepartmentPassword
		{
			get{return encoder.GetString( recordBuffer, 634, 8 );}
		}

		public 	string	NYAgencyDMVCode
		{
			get{return encoder.GetString( recordBuffer, 642, 2 );}
		}

		public 	string	ZENRETORActivatedYN
		{
			get{return encoder.GetString( recordBuffer, 644, 1 );}
		}

		public 	string	EmdYN
		{
			get{return encoder.GetString( recordBuffer, 645, 1 );}
		}

		public 	string	ProQaInterfaceYN
		{
			get{return encoder.GetString( recordBuffer, 646, 1 );}
		}

		public 	string	LEACode
		{
			get{return encoder.GetString( recordBuffer, 647, 3 );}
		}
  
		public 	string	ExportAttendance
		{
			get{return encoder.GetString( recordBuffer, 650, 1 );}
		}
  
		public 	string	AsktoBackfillSiteYN
		{
			get{return encoder.GetString( recordBuffer, 651, 1 );}
		}

		public 	string	RequireActualSpeed
		{
			get{return encoder.GetString( recordBuffer, 652, 1 );}
		}

		public 	string	RissNetExportYN
		{
			get{return encoder.GetString( recordBuffer, 653, 1 );}
		}

		public 	string	PrivateCautionsPoliceYN
		{
			get{return encoder.GetString( recordBuffer, 654, 1 );}
		}

		public 	string	PrivateCautionsFireYN
		{
			get{return encoder.GetString( recordBuffer, 655, 1 );}
		}

		public 	string	PrivateCautionsEMSYN
		{
			get{return encoder.GetString( recordBuffer, 656, 1 );}
		}

		public 	string	PrivateCautionsDispatchYN
		{
			get{return encoder.GetString( recordBuffer, 657, 1 );}
		}

		public 	string	AutoStartCall911YN
		{
			get{return encoder.GetString( recordBuffer, 658, 1 );}
		}

		public 	string	MaxServiceAttempts
		{
			get{return encoder.GetString( recordBuffer, 659, 2 );}
		}

		public 	string	MaximumFileSize
		{
			// Three characters at 661 to 663, with the single unit character in FileSizeUnitType
			// at 664. Combining the two into a size is left to callers.
			get{return encoder.GetString( recordBuffer, 661, 3 );}
		}

		public 	string	FileSizeUnitType
		{
			get{return encoder.GetString( recordBuffer, 664, 1 );}
		}

		public 	string	DispatchEmsYN
		{
			get{return encoder.GetString( recordBuffer, 665, 1 );}
		}

		public 	string	ClosedCallHours
		{
			get{return encoder.GetString( recordBuffer, 666, 2 );}
		}

		public 	string	defServiceArea
		{
			get{return encoder.GetString( recordBuffer, 668, 6 );}
		}

		public 	string	UsePhantomUnits
		{
			get{return encoder.GetString( recordBuffer, 674, 1 );}
		}

		public 	string	MultiAgencyConversionDate
		{
			// Eight bytes, 675 through 682, returned as text.
			get{return encoder.GetString( recordBuffer, 675, 8 );}
		}

		public 	string	RequireAlcoholInvolvedYN
		{
			get{return encoder.GetString( recordBuffer, 683, 1 );}
		}

		public 	string	RequireAlcoholInvolvedDate
		{
			// Last mapped field, 684 through 691, so the record spans 691 file bytes. If the file
			// is shorter than that, the unread tail of the buffer stays zero and these trailing
			// fields come back as NUL characters.
			get{return encoder.GetString( recordBuffer, 684, 8 );}
		}
        #endregion
        
        /// <summary>
        /// Appends a backslash only when the directory lacks one, then adds DEPART.ZUR, so
        /// "C:\Data" and "C:\Data\" both give C:\Data\DEPART.ZUR. A null or empty path skips the
        /// separator and yields plain DEPART.ZUR, which resolves against the current directory.
        /// </summary>
        public ZalveroDepartmentFile( string filePath)
		{
			// Allocated before any file checks, so the properties never see a null buffer, even
			// when the file is absent or reading throws.
			recordBuffer = new byte[1000];

			if(!string.IsNullOrEmpty(filePath) && !filePath.EndsWith("\\")){
				filePath += "\\";
			}
			filePath += "DEPART.ZUR";

			// A missing file is neither logged nor thrown; the record simply stays all zero.
			if(File.Exists(filePath)){
				try{
					// FileShare.ReadWrite lets the open succeed while other processes hold the
					// file open for reading or writing.
					FileStream	zalveroFile  = new FileStream( filePath, FileMode.Open,
						FileAccess.Read, FileShare.ReadWrite);

					// Reads from the start of the file into index 1, asking for up to 999 bytes in
					// a single Read call. Buffer positions that call does not fill keep their zero
					// value.
					zalveroFile.Read( recordBuffer, 1, recordBuffer.Length - 1);
					zalveroFile.Close();
					zalveroFile = null;

				}catch(IOException ioExc){
                    // Only IOException is caught here. Other exception types, such as
                    // UnauthorizedAccessException, leave the constructor. The exception text is
                    // passed both as the message and inside the trailing context string.
                    LogFileHelper.writeToErrorLog(ioExc.ToString(), ioExc.GetType().ToString(), ioExc.Source + "." + ioExc.TargetSite.DeclaringType.FullName, -1, "ZalveroDepartmentFile.ZalveroDepartmentFile - " + ioExc.ToString());
				}
			}
		}
	}
}
