/*
 * Defines the XML shape of a fire-unit record for XmlSerializer. FireInfoRecord exposes one
 * wrapper-typed property per field, each mapped by XmlElement to an upper-case element name, and
 * each wrapper carries its text in a Value attribute, so a field looks like <UNITCODE Value="E12"
 * />. The constructor fills every property with an empty wrapper. Serializing a new record
 * therefore writes every element with Value="", and deserializing input that omits an element
 * leaves an empty wrapper rather than null. The XML names, not the C# property names, are the
 * contract, and several differ in spelling from their properties. All values stay strings; no
 * field is parsed or validated here.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
	/// <summary>
	/// No XmlRoot attribute is applied, so when this type is serialized as the document root the
	/// element is named FireInfoRecord. When it is a property of another type, its element name
	/// comes from that property.
	/// </summary>
	public class FireInfoRecord
	{

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor and calls this one before reading
		/// any element, so each property starts as a fresh empty wrapper. An element found in the
		/// input then replaces that wrapper with one built from the input. Reading x.Zone.Value
		/// needs no null check unless something later assigns null to a property.
		/// </summary>
		public FireInfoRecord()
		{

			// Each assignment here must match a property below. A property left out of this list
			// stays null, and XmlSerializer then omits its element on write instead of writing
			// Value="".
			UnitCode = new FireInfoRecordUnitCode();
			Division = new FireInfoRecordDivision();
			ShiftCode = new FireInfoRecordShiftCode();
			ID1 = new FireInfoRecordID1();
			ID2 = new FireInfoRecordID2();
			ID3 = new FireInfoRecordID3();
			ID4 = new FireInfoRecordID4();
			ID5 = new FireInfoRecordID5();
			ID6 = new FireInfoRecordID6();
			MadeUnavailableYN = new FireInfoRecordMadeUnavailableYN();
			AssignedByMoveUp = new FireInfoRecordAssignedByMoveUp();
			NotUsed = new FireInfoRecordNotUsed();
			CurrentUnitStatus = new FireInfoRecordCurrentUnitStatus();
			ApparatusType = new FireInfoRecordApparatusType();
			AltApparatusType = new FireInfoRecordAltApparatusType();
			Jurisdiction = new FireInfoRecordJurisdiction();
			Station = new FireInfoRecordStation();
			StationSlot = new FireInfoRecordStationSlot();
			DutyCode = new FireInfoRecordDutyCode();
			OnCallNumber = new FireInfoRecordOnCallNumber();
			OnCallSeq = new FireInfoRecordOnCallSeq();
			SinceOrCheckedDate = new FireInfoRecordSinceOrCheckedDate();
			SinceOrCheckedTime = new FireInfoRecordSinceOrCheckedTime();
			SinceOrCheckedSec = new FireInfoRecordSinceOrCheckedSec();
			MinToWarn = new FireInfoRecordMinToWarn();
			Troop = new FireInfoRecordTroop();
			Barracks = new FireInfoRecordBarracks();
			RadioModemYN = new FireInfoRecordRadioModemYN();
			UnassignOnClearYN = new FireInfoRecordUnassignOnClearYN();
			PanicSounded = new FireInfoRecordPanicSounded();
			PanicDate = new FireInfoRecordPanicDate();
			PanicTime = new FireInfoRecordPanicTime();
			Comments = new FireInfoRecordComments();
			CreatedDate = new FireInfoRecordCreatedDate();
			CreatedTime = new FireInfoRecordCreatedTime();
			CreatedSec = new FireInfoRecordCreatedSec();
			CreatedID = new FireInfoRecordCreatedID();
			ModifiedDate = new FireInfoRecordModifiedDate();
			ModifiedTime = new FireInfoRecordModifiedTime();
			ModifiedID = new FireInfoRecordModifiedID();
			Odometer = new FireInfoRecordOdometer();
			GasPumped = new FireInfoRecordGasPumped();
			CaseNumber = new FireInfoRecordCaseNumber();
			Equipment1 = new FireInfoRecordEquipment1();
			Equipment2 = new FireInfoRecordEquipment2();
			AltLocationSetYN = new FireInfoRecordAltLocationSetYN();
			CurrentJurisdiction = new FireInfoRecordCurrentJurisdiction();
			StreetNumber = new FireInfoRecordStreetNumber();
			StreetName = new FireInfoRecordStreetName();
			StreetSuffix = new FireInfoRecordStreetSuffix();
			StreetApartment = new FireInfoRecordStreetApartment();
			IStreetNumber = new FireInfoRecordIStreetNumber();
			IStreetName = new FireInfoRecordIStreetName();
			IStreetSuffix = new FireInfoRecordIStreetSuffix();
			IStreetApartment = new FireInfoRecordIStreetApartment();
			CurLocation = new FireInfoRecordCurLocation();
			SiteNumber = new FireInfoRecordSiteNumber();
			District = new FireInfoRecordDistrict();
			Zone = new FireInfoRecordZone();
			Sra = new FireInfoRecordSra();
			CurComments = new FireInfoRecordCurComments();
			ChaseType = new FireInfoRecordChaseType();
			LocCreatedDate = new FireInfoRecordLocCreatedDate();
			LocCreatedTime = new FireInfoRecordLocCreatedTime();
			LocCreatedSec = new FireInfoRecordLocCreatedSec();
			LocCreatedID = new FireInfoRecordLocCreatedID();
			InFrontYN = new FireInfoRecordInFrontYN();
			Equipment3 = new FireInfoRecordEquipment3();
			Equipment4 = new FireInfoRecordEquipment4();
			Equipment5 = new FireInfoRecordEquipment5();
			Equipment6 = new FireInfoRecordEquipment6();
			OnAirYN = new FireInfoRecordOnAirYN();
			InOutOfVehicleYN = new FireInfoRecordInOutOfVehicleYN();
			MobileConnectedYN = new FireInfoRecordMobileConnectedYN();
			UnassignedPanicYN = new FireInfoRecordUnassignedPanicYN();
			HomeJurisdiction = new FireInfoRecordHomeJurisdiction();
			HomeStation = new FireInfoRecordHomeStation();
			HomeSlot = new FireInfoRecordHomeSlot();
			SubDivision = new FireInfoRecordSubDivision();
			IStreetPreDir = new FireInfoRecordIStreetPreDir();
			IStreetPostDir = new FireInfoRecordIStreetPostDir();
			StreetPreDir = new FireInfoRecordStreetPreDir();
			StreetPostDir = new FireInfoRecordStreetPostDir();
			OnSceneDate = new FireInfoRecordOnSceneDate();
			OnSceneTime = new FireInfoRecordOnSceneTime();
			OnSceneSec = new FireInfoRecordOnSceneSec();
			HourMeter = new FireInfoRecordHourMeter();
			// VarPortion is the last property both created and declared. Adding a field means
			// adding a property with its XmlElement name and a matching line in this constructor.
			VarPortion = new FireInfoRecordVarPortion();
		}

		/// <summary>
		/// Element names are matched case-sensitively on read, so input with unitcode or UnitCode
		/// leaves this wrapper empty.
		/// </summary>
		[XmlElement("UNITCODE")]
		public FireInfoRecordUnitCode UnitCode { get; set; }

		[XmlElement("DIVISION")]
		public FireInfoRecordDivision Division { get; set; }

		[XmlElement("SHIFTCODE")]
		public FireInfoRecordShiftCode ShiftCode { get; set; }

		/// <summary>
		/// ID1 through ID6 are separate types and separate elements, not a collection; each maps to
		/// its own numbered element.
		/// </summary>
		[XmlElement("ID1")]
		public FireInfoRecordID1 ID1 { get; set; }

		[XmlElement("ID2")]
		public FireInfoRecordID2 ID2 { get; set; }

		[XmlElement("ID3")]
		public FireInfoRecordID3 ID3 { get; set; }

		[XmlElement("ID4")]
		public FireInfoRecordID4 ID4 { get; set; }

		[XmlElement("ID5")]
		public FireInfoRecordID5 ID5 { get; set; }

		[XmlElement("ID6")]
		public FireInfoRecordID6 ID6 { get; set; }

		[XmlElement("MADEUNAVAILABLEYN")]
		public FireInfoRecordMadeUnavailableYN MadeUnavailableYN { get; set; }

		/// <summary>
		/// The element name ends in YN while the property and type names do not. Renaming the
		/// property is harmless, but the string must stay ASSIGNEDBYMOVEUPYN for the input to bind.
		/// </summary>
		[XmlElement("ASSIGNEDBYMOVEUPYN")]
		public FireInfoRecordAssignedByMoveUp AssignedByMoveUp { get; set; }

		/// <summary>
		/// Still serialized and read like every other field; removing it would drop the NOTUSED
		/// element from the output.
		/// </summary>
		[XmlElement("NOTUSED")]
		public FireInfoRecordNotUsed NotUsed { get; set; }

		[XmlElement("CURRENTUNITSTATUS")]
		public FireInfoRecordCurrentUnitStatus CurrentUnitStatus { get; set; }

		[XmlElement("APPARATUSTYPE")]
		public FireInfoRecordApparatusType ApparatusType { get; set; }

		[XmlElement("ALTAPPARATUSTYPE")]
		public FireInfoRecordAltApparatusType AltApparatusType { get; set; }

		[XmlElement("JURISDICTION")]
		public FireInfoRecordJurisdiction Jurisdiction { get; set; }

		[XmlElement("STATION")]
		public FireInfoRecordStation Station { get; set; }

		[XmlElement("STATIONSLOT")]
		public FireInfoRecordStationSlot StationSlot { get; set; }

		[XmlElement("DUTYCODE")]
		public FireInfoRecordDutyCode DutyCode { get; set; }

		/// <summary>
		/// The element name is abbreviated to ONCALLNUM while the property spells out Number. The
		/// same holds for CASENUM, STREETNUM, ISTREETNUM and SITENUM below.
		/// </summary>
		[XmlElement("ONCALLNUM")]
		public FireInfoRecordOnCallNumber OnCallNumber { get; set; }

		[XmlElement("ONCALLSEQ")]
		public FireInfoRecordOnCallSeq OnCallSeq { get; set; }

		/// <summary>
		/// Date, time and seconds are three separate string elements, and nothing here joins or
		/// validates them. Similar split groups appear for the created, loc-created and on-scene
		/// fields.
		/// </summary>
		[XmlElement("SINCEORCHECKEDDATE")]
		public FireInfoRecordSinceOrCheckedDate SinceOrCheckedDate { get; set; }

		[XmlElement("SINCEORCHECKEDTIME")]
		public FireInfoRecordSinceOrCheckedTime SinceOrCheckedTime { get; set; }

		[XmlElement("SINCEORCHECKEDSEC")]
		public FireInfoRecordSinceOrCheckedSec SinceOrCheckedSec { get; set; }

		/// <summary>
		/// MinToWarn is text, not a number; no parse or range check is applied.
		/// </summary>
		[XmlElement("MINTOWARN")]
		public FireInfoRecordMinToWarn MinToWarn { get; set; }

		[XmlElement("TROOP")]
		public FireInfoRecordTroop Troop { get; set; }

		[XmlElement("BARRACKS")]
		public FireInfoRecordBarracks Barracks { get; set; }

		[XmlElement("RADIOMODEMYN")]
		public FireInfoRecordRadioModemYN RadioModemYN { get; set; }

		[XmlElement("UNASSIGNONCLEARYN")]
		public FireInfoRecordUnassignOnClearYN UnassignOnClearYN { get; set; }

		[XmlElement("PANICSOUNDED")]
		public FireInfoRecordPanicSounded PanicSounded { get; set; }

		[XmlElement("PANICDATE")]
		public FireInfoRecordPanicDate PanicDate { get; set; }

		[XmlElement("PANICTIME")]
		public FireInfoRecordPanicTime PanicTime { get; set; }

		[XmlElement("COMMENTS")]
		public FireInfoRecordComments Comments { get; set; }

		[XmlElement("CREATEDDATE")]
		public FireInfoRecordCreatedDate CreatedDate { get; set; }

		[XmlElement("CREATEDTIME")]
		public FireInfoRecordCreatedTime CreatedTime { get; set; }

		[XmlElement("CREATEDSEC")]
		public FireInfoRecordCreatedSec CreatedSec { get; set; }

		[XmlElement("CREATEDID")]
		public FireInfoRecordCreatedID CreatedID { get; set; }

		[XmlElement("MODIFIEDDATE")]
		public FireInfoRecordModifiedDate ModifiedDate { get; set; }

		[XmlElement("MODIFIEDTIME")]
		public FireInfoRecordModifiedTime ModifiedTime { get; set; }

		[XmlElement("MODIFIEDID")]
		public FireInfoRecordModifiedID ModifiedID { get; set; }

		[XmlElement("ODOMETER")]
		public FireInfoRecordOdometer Odometer { get; set; }

		[XmlElement("GASPUMPED")]
		public FireInfoRecordGasPumped GasPumped { get; set; }

		[XmlElement("CASENUM")]
		public FireInfoRecordCaseNumber CaseNumber { get; set; }

		[XmlElement("EQUIPMENT1")]
		public FireInfoRecordEquipment1 Equipment1 { get; set; }

		[XmlElement("EQUIPMENT2")]
		public FireInfoRecordEquipment2 Equipment2 { get; set; }

		[XmlElement("ALTLOCATIONSETYN")]
		public FireInfoRecordAltLocationSetYN AltLocationSetYN { get; set; }

		/// <summary>
		/// The element name CURJURISDICTION is shortened from the property name
		/// CurrentJurisdiction. It is a separate field from JURISDICTION and HOMEJUR.
		/// </summary>
		[XmlElement("CURJURISDICTION")]
		public FireInfoRecordCurrentJurisdiction CurrentJurisdiction { get; set; }

		/// <summary>
		/// These location fields use FireInfoRecord-specific wrapper types, distinct from the
		/// CurInfoRecord ones, so moving a value between the two records means copying the Value
		/// string.
		/// </summary>
		[XmlElement("STREETNUM")]
		public FireInfoRecordStreetNumber StreetNumber { get; set; }

		[XmlElement("STREETNAME")]
		public FireInfoRecordStreetName StreetName { get; set; }

		[XmlElement("STREETSUF")]
		public FireInfoRecordStreetSuffix StreetSuffix { get; set; }

		[XmlElement("STREETAPT")]
		public FireInfoRecordStreetApartment StreetApartment { get; set; }

		[XmlElement("ISTREETNUM")]
		public FireInfoRecordIStreetNumber IStreetNumber { get; set; }

		[XmlElement("ISTREETNAME")]
		public FireInfoRecordIStreetName IStreetName { get; set; }

		[XmlElement("ISTREETSUF")]
		public FireInfoRecordIStreetSuffix IStreetSuffix { get; set; }

		[XmlElement("ISTREETAPT")]
		public FireInfoRecordIStreetApartment IStreetApartment { get; set; }

		[XmlElement("CURLOCATION")]
		public FireInfoRecordCurLocation CurLocation { get; set; }

		[XmlElement("SITENUM")]
		public FireInfoRecordSiteNumber SiteNumber { get; set; }

		[XmlElement("DISTRICT")]
		public FireInfoRecordDistrict District { get; set; }

		[XmlElement("ZONE")]
		public FireInfoRecordZone Zone { get; set; }

		[XmlElement("SRA")]
		public FireInfoRecordSra Sra { get; set; }

		[XmlElement("CURCOMMENTS")]
		public FireInfoRecordCurComments CurComments { get; set; }

		[XmlElement("CHASETYPE")]
		public FireInfoRecordChaseType ChaseType { get; set; }

		/// <summary>
		/// These element names drop the D of Created (LOCCREATEDATE, LOCCREATETIME, LOCCREATESEC,
		/// LOCCREATEID) while the properties keep it. The XML strings must be kept exactly as
		/// written.
		/// </summary>
		[XmlElement("LOCCREATEDATE")]
		public FireInfoRecordLocCreatedDate LocCreatedDate { get; set; }

		[XmlElement("LOCCREATETIME")]
		public FireInfoRecordLocCreatedTime LocCreatedTime { get; set; }

		[XmlElement("LOCCREATESEC")]
		public FireInfoRecordLocCreatedSec LocCreatedSec { get; set; }

		[XmlElement("LOCCREATEID")]
		public FireInfoRecordLocCreatedID LocCreatedID { get; set; }

		[XmlElement("INFRONTYN")]
		public FireInfoRecordInFrontYN InFrontYN { get; set; }

		[XmlElement("EQUIPMENT3")]
		public FireInfoRecordEquipment3 Equipment3 { get; set; }

		[XmlElement("EQUIPMENT4")]
		public FireInfoRecordEquipment4 Equipment4 { get; set; }

		[XmlElement("EQUIPMENT5")]
		public FireInfoRecordEquipment5 Equipment5 { get; set; }

		[XmlElement("EQUIPMENT6")]
		public FireInfoRecordEquipment6 Equipment6 { get; set; }

		/// <summary>
		/// Y/N flags such as ONAIRYN and MOBILECONNECTEDYN are strings, so any text in Value
		/// round-trips unchanged.
		/// </summary>
		[XmlElement("ONAIRYN")]
		public FireInfoRecordOnAirYN OnAirYN { get; set; }

		[XmlElement("INOUTOFVEHICLEYN")]
		public FireInfoRecordInOutOfVehicleYN InOutOfVehicleYN { get; set; }

		[XmlElement("MOBILECONNECTEDYN")]
		public FireInfoRecordMobileConnectedYN MobileConnectedYN { get; set; }

		[XmlElement("UNASSIGNEDPANICYN")]
		public FireInfoRecordUnassignedPanicYN UnassignedPanicYN { get; set; }

		/// <summary>
		/// HOMEJUR is the abbreviated element for HomeJurisdiction. Together with HOMESTATION and
		/// HOMESLOT it mirrors the JURISDICTION, STATION and STATIONSLOT group above as a separate
		/// set of fields.
		/// </summary>
		[XmlElement("HOMEJUR")]
		public FireInfoRecordHomeJurisdiction HomeJurisdiction { get; set; }

		[XmlElement("HOMESTATION")]
		public FireInfoRecordHomeStation HomeStation { get; set; }

		[XmlElement("HOMESLOT")]
		public FireInfoRecordHomeSlot HomeSlot { get; set; }

		[XmlElement("SUBDIVISION")]
		public FireInfoRecordSubDivision SubDivision { get; set; }

		[XmlElement("ISTREETPREDIR")]
		public FireInfoRecordIStreetPreDir IStreetPreDir { get; set; }

		[XmlElement("ISTREETPOSTDIR")]
		public FireInfoRecordIStreetPostDir IStreetPostDir { get; set; }

		[XmlElement("STREETPREDIR")]
		public FireInfoRecordStreetPreDir StreetPreDir { get; set; }

		[XmlElement("STREETPOSTDIR")]
		public FireInfoRecordStreetPostDir StreetPostDir { get; set; }

		[XmlElement("ONSCENEDATE")]
		public FireInfoRecordOnSceneDate OnSceneDate { get; set; }

		[XmlElement("ONSCENETIME")]
		public FireInfoRecordOnSceneTime OnSceneTime { get; set; }

		[XmlElement("ONSCENESEC")]
		public FireInfoRecordOnSceneSec OnSceneSec { get; set; }

		[XmlElement("HOURMETER")]
		public FireInfoRecordHourMeter HourMeter { get; set; }

		[XmlElement("VARPORTION")]
		public FireInfoRecordVarPortion VarPortion { get; set; }
	}

	/// <summary>
	/// Follows the same pattern as the record's other field types: a single string Value written as
	/// an XML attribute and preset to string.Empty.
	/// </summary>
	public class FireInfoRecordUnitCode
	{

		/// <summary>
		/// The attribute name Value is shared by every wrapper. The element name around it comes
		/// from the FireInfoRecord property that holds the wrapper.
		/// </summary>
		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		/// <summary>
		/// Empty by default, so a wrapper built by the record constructor writes Value="". Setting
		/// it to null makes XmlSerializer drop the attribute and leaves an element with no Value.
		/// </summary>
		string _value = string.Empty;
	}
	public class FireInfoRecordDivision
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordShiftCode
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	/// <summary>
	/// The ID1 to ID6 types have identical bodies and differ only by name.
	/// </summary>
	public class FireInfoRecordID1
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordID2
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordID3
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordID4
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordID5
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordID6
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordMadeUnavailableYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class FireInfoRecordAssignedByMoveUp
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	/// <summary>
	/// NotUsed holds text like any other field; nothing here prevents a value from being set or
	/// serialized.
	/// </summary>
	public class FireInfoRecordNotUsed
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
}
