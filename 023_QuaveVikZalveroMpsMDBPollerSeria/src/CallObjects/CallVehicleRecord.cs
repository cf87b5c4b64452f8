/*
 * Models one vehicle record of a call as an XmlSerializer object graph. Each property is a small
 * wrapper object whose string sits in a Value attribute, under the upper-case element name given
 * by XmlElement. The constructor fills every property with a fresh wrapper, so a new or
 * deserialized record never starts with a null property, and every element is written even when
 * its value is empty. On reading, XmlSerializer first runs that constructor and then replaces only
 * the wrappers whose elements appear, so absent elements keep empty strings. No value is parsed or
 * checked here: dates, numbers, flags and codes all stay text exactly as received.
 */
using System;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    public class CallVehicleRecord
    {
		/// <summary>
		/// This constructor runs both for new records and during deserialization, because
		/// XmlSerializer calls the public parameterless constructor before it reads any elements.
		/// Filling every property here lets code read paths such as record.Make.Value without a
		/// null check, as long as nobody later assigns null to a property.
		/// </summary>
		public CallVehicleRecord()
        {
            // These assignments do not depend on each other, so their order does not matter. A
            // property added to the class needs its own line here; without one it starts null,
            // XmlSerializer leaves its element out of the output, and reading its Value throws a
            // NullReferenceException.
            CallNum = new CallVehicleRecordCallNumber();
            CreatedDate = new CallVehicleRecordCreatedDate();
            CreatedTime = new CallVehicleRecordCreatedTime();
            CreatedSec = new CallVehicleRecordCreatedSecond();
            CreatedID = new CallVehicleRecordCreatedID();
            Year = new CallVehicleRecordYear();
            Make = new CallVehicleRecordMake();
            Style = new CallVehicleRecordStyle();
            Color1 = new CallVehicleRecordColor1();
            Color2 = new CallVehicleRecordColor2();
            Model = new CallVehicleRecordModel();
            RegState = new CallVehicleRecordRegState();
            RegNumber = new CallVehicleRecordRegNumber();
            PlateType = new CallVehicleRecordPlateType();
            VIN = new CallVehicleRecordVin();
            TowedYN = new CallVehicleRecordTowedYN();
			OperatorLast = new CallVehicleRecordOperatorLastName();
			OperatorFirst = new CallVehicleRecordOperatorFirstName();
			OperatorMiddle = new CallVehicleRecordOperatorMiddleName();
			OperatorQual = new CallVehicleRecordOperatorQual();
			OperatorJur = new CallVehicleRecordOperatorJurisdiction();
			OperatorCity = new CallVehicleRecordOperatorCity();
			OperatorState = new CallVehicleRecordOperatorState();
			OperatorZip = new CallVehicleRecordOperatorZip();
			OperatorStreetNum = new CallVehicleRecordOperatorStreetNumber();
			OperatorStreetName = new CallVehicleRecordOperatorStreetName();
			OperatorStreetSuf = new CallVehicleRecordOperatorStreetSuffix();
			OperatorStreetApt = new CallVehicleRecordOperatorStreetApartment();
			OperatorLicenseState = new CallVehicleRecordOperatorLicenseState();
			OperatorLicenseNum = new CallVehicleRecordOperatorLicenseNumber();
			OperatorSSN = new CallVehicleRecordOperatorSsn();
			OperatorDOB = new CallVehicleRecordOperatorDob();
			OperatorSex = new CallVehicleRecordOperatorSex();
			OperatorRace = new CallVehicleRecordOperatorRace();
			OperatorEthnicity = new CallVehicleRecordOperatorEthnicity();
			BorI = new CallVehicleRecordBORI();
			BusinessName = new CallVehicleRecordBusinessName();
			OwnerLast = new CallVehicleRecordOwnerLastName();
			OwnerFirst = new CallVehicleRecordOwnerFirstName();
			OwnerMiddle = new CallVehicleRecordOwnerMiddleName();
			OwnerQual = new CallVehicleRecordOwnerQual();
			OwnerJur = new CallVehicleRecordOwnerJurisdiction();
			OwnerCity = new CallVehicleRecordOwnerCity();
			OwnerState = new CallVehicleRecordOwnerState();
			OwnerZip = new CallVehicleRecordOwnerZip();
			OwnerStreetNum = new CallVehicleRecordOwnerStreetNumber();
			OwnerStreetName = new CallVehicleRecordOwnerStreetName();
			OwnerStreetSuf = new CallVehicleRecordOwnerStreetSuffix();
			OwnerStreetApt = new CallVehicleRecordOwnerStreetApartment();
			OwnerSSN = new CallVehicleRecordOwnerSsn();
			OwnerDOB = new CallVehicleRecordOwnerDob();
			OwnerSex = new CallVehicleRecordOwnerSex();
			OwnerRace = new CallVehicleRecordOwnerRace();
			OwnerEthnicity = new CallVehicleRecordOwnerEthnicity();
			TowedByCode = new CallVehicleRecordTowedByCode();
			TowedByDesc = new CallVehicleRecordTowedByDescription();
			TowedToCode = new CallVehicleRecordTowedToCode();
			TowedToDesc = new CallVehicleRecordTowedToDescription();
			TowReasonCode = new CallVehicleRecordTowReasonCode();
			TowReasonDesc = new CallVehicleRecordTowReasonDescription();
			Leins = new CallVehicleRecordLeins();
			ReleasedTo = new CallVehicleRecordReleasedTo();
			DateReleased = new CallVehicleRecordDateReleased();
			TimeReleased = new CallVehicleRecordTimeReleased();
			ModifiedDate = new CallVehicleRecordModifiedDate();
			ModifiedTime = new CallVehicleRecordModifiedTime();
			ModifiedID = new CallVehicleRecordModifiedID();
			HullSN = new CallVehicleRecordHullSerialNumber();
			CoastGuardDocNum = new CallVehicleRecordCoastGuardDocNumber();
			OwnerAppliedNum = new CallVehicleRecordOwnerAppliedNumber();
			BoatBrand = new CallVehicleRecordBoatBrand();
			BoatType = new CallVehicleRecordBoatType();
			HullMaterial = new CallVehicleRecordHullMaterial();
			HullShape = new CallVehicleRecordHullShape();
			EPD = new CallVehicleRecordEPD();
			Propulsion = new CallVehicleRecordPropulsion();
			BoatCategory = new CallVehicleRecordBoatCategory();
			BoatMake = new CallVehicleRecordBoatMake();
			BoatLength = new CallVehicleRecordBoatLength();
			EPDAmount = new CallVehicleRecordEPDAmount();
			ReleasedFirst = new CallVehicleRecordReleasedFirst();
			ReleasedMiddle = new CallVehicleRecordReleasedMiddle();
			ReleasedQual = new CallVehicleRecordReleasedQual();
			LockedByID = new CallVehicleRecordLockedByID();
			OwnerLastSoundex = new CallVehicleRecordOwnerLastSoundEx();
			OperatorLastSoundex = new CallVehicleRecordOperatorLastSoundEx();
			OwnerInsuranceCo = new CallVehicleRecordOwnerInsuranceCompany();
			OwnerInsurancePolicy = new CallVehicleRecordOwnerInsurancePolicy();
			RegExpDate = new CallVehicleRecordRegExpirationDate();
			OwnerStreetPreDir = new CallVehicleRecordOwnerStreetPreDir();
			OwnerStreetPostDir = new CallVehicleRecordOwnerStreetPostDir();
			OperatorStreetPreDir = new CallVehicleRecordOperatorStreetPreDir();
			OperatorStreetPostDir = new CallVehicleRecordOperatorStreetPostDir();
			OwnerLicenseState = new CallVehicleRecordOwnerLicenseState();
			OwnerLicenseNum = new CallVehicleRecordOwnerLicenseNumber();
			OwnerNmsSearchYN = new CallVehicleRecordOwnerNameSearchYN();
			OperatorNmsSearchYN = new CallVehicleRecordOperatorNameSearchYN();
			Guid = new CallVehicleRecordGuid();
		}

        /// <summary>
        /// The string in each XmlElement attribute is the element name matched on input and written
        /// on output, and XML names are case-sensitive. Renaming the C# property is harmless, but
        /// changing this string means elements under the old name are skipped on input, and the
        /// property keeps its empty constructor value.
        /// </summary>
        [XmlElement("CALLNUM")]
        public CallVehicleRecordCallNumber CallNum { get; set; }
        [XmlElement("CREATEDDATE")]
        public CallVehicleRecordCreatedDate CreatedDate { get; set; }
        [XmlElement("CREATEDTIME")]
        public CallVehicleRecordCreatedTime CreatedTime { get; set; }
        /// <summary>
        /// Creation date, time and seconds come as three separate strings, and nothing here
        /// combines them into one timestamp, so callers that need one must join and parse the parts
        /// themselves.
        /// </summary>
        [XmlElement("CREATEDSEC")]
        public CallVehicleRecordCreatedSecond CreatedSec { get; set; }
        [XmlElement("CREATEDID")]
        public CallVehicleRecordCreatedID CreatedID { get; set; }
        /// <summary>
        /// Year is text rather than a number, so a value such as "2009" or a blank is kept exactly
        /// as received and never fails deserialization.
        /// </summary>
        [XmlElement("YEAR")]
        public CallVehicleRecordYear Year { get; set; }
        [XmlElement("MAKE")]
        public CallVehicleRecordMake Make { get; set; }
        [XmlElement("STYLE")]
        public CallVehicleRecordStyle Style { get; set; }
        [XmlElement("COLOR1")]
        public CallVehicleRecordColor1 Color1 { get; set; }
        [XmlElement("COLOR2")]
        public CallVehicleRecordColor2 Color2 { get; set; }
        [XmlElement("MODEL")]
        public CallVehicleRecordModel Model { get; set; }
        [XmlElement("REGSTATE")]
        public CallVehicleRecordRegState RegState { get; set; }
        [XmlElement("REGNUMBER")]
        public CallVehicleRecordRegNumber RegNumber { get; set; }
        [XmlElement("PLATETYPE")]
        public CallVehicleRecordPlateType PlateType { get; set; }
        [XmlElement("VIN")]
        public CallVehicleRecordVin VIN { get; set; }
        /// <summary>
        /// The flag is a plain string, and the serializer does not restrict it to any set of
        /// letters, so whatever text the Value attribute holds is stored unchanged.
        /// </summary>
        [XmlElement("TOWEDYN")]
        public CallVehicleRecordTowedYN TowedYN { get; set; }
        [XmlElement("OPERATORLAST")]
        public CallVehicleRecordOperatorLastName OperatorLast { get; set; }
        [XmlElement("OPERATORFIRST")]
        public CallVehicleRecordOperatorFirstName OperatorFirst { get; set; }
        [XmlElement("OPERATORMIDDLE")]
        public CallVehicleRecordOperatorMiddleName OperatorMiddle { get; set; }
        [XmlElement("OPERATORQUAL")]
        public CallVehicleRecordOperatorQual OperatorQual { get; set; }
        [XmlElement("OPERATORJUR")]
        public CallVehicleRecordOperatorJurisdiction OperatorJur { get; set; }
		[XmlElement("OPERATORCITY")]
        public CallVehicleRecordOperatorCity OperatorCity { get; set; }
		[XmlElement("OPERATORSTATE")]
        public CallVehicleRecordOperatorState OperatorState { get; set; }
		[XmlElement("OPERATORZIP")]
        public CallVehicleRecordOperatorZip OperatorZip { get; set; }
		/// <summary>
		/// The operator address is split into separate elements for street number, name, suffix and
		/// apartment, with pre and post direction declared further down, so assembling a full
		/// address is left to the consumer.
		/// </summary>
		[XmlElement("OPERATORSTREETNUM")]
        public CallVehicleRecordOperatorStreetNumber OperatorStreetNum { get; set; }
		[XmlElement("OPERATORSTREETNAME")]
        public CallVehicleRecordOperatorStreetName OperatorStreetName { get; set; }
		[XmlElement("OPERATORSTREETSUF")]
        public CallVehicleRecordOperatorStreetSuffix OperatorStreetSuf { get; set; }
		[XmlElement("OPERATORSTREETAPT")]
        public CallVehicleRecordOperatorStreetApartment OperatorStreetApt { get; set; }
		[XmlElement("OPERATORLICENSESTATE")]
        public CallVehicleRecordOperatorLicenseState OperatorLicenseState { get; set; }
		[XmlElement("OPERATORLICENSENUM")]
        public CallVehicleRecordOperatorLicenseNumber OperatorLicenseNum { get; set; }
		/// <summary>
		/// Identity values such as this one and the date of birth below are unformatted strings, so
		/// no pattern or date format is enforced on them.
		/// </summary>
		[XmlElement("OPERATORSSN")]
		public CallVehicleRecordOperatorSsn OperatorSSN { get; set; }
		[XmlElement("OPERATORDOB")]
		public CallVehicleRecordOperatorDob OperatorDOB { get; set; }
		[XmlElement("OPERATORSEX")]
		public CallVehicleRecordOperatorSex OperatorSex { get; set; }
		[XmlElement("OPERATORRACE")]
		public CallVehicleRecordOperatorRace OperatorRace { get; set; }
		[XmlElement("OPERATORETHNICITY")]
		public CallVehicleRecordOperatorEthnicity OperatorEthnicity { get; set; }
		[XmlElement("BORI")]
		public CallVehicleRecordBORI BorI { get; set; }
		[XmlElement("BUSINESSNAME")]
		public CallVehicleRecordBusinessName BusinessName { get; set; }
		/// <summary>
		/// The owner name parts follow the same layout as the operator name parts above: last,
		/// first, middle and qual each have their own element.
		/// </summary>
		[XmlElement("OWNERLAST")]
		public CallVehicleRecordOwnerLastName OwnerLast { get; set; }
		[XmlElement("OWNERFIRST")]
		public CallVehicleRecordOwnerFirstName OwnerFirst { get; set; }
		[XmlElement("OWNERMIDDLE")]
		public CallVehicleRecordOwnerMiddleName OwnerMiddle { get; set; }
		[XmlElement("OWNERQUAL")]
		public CallVehicleRecordOwnerQual OwnerQual { get; set; }
		[XmlElement("OWNERJUR")]
		public CallVehicleRecordOwnerJurisdiction OwnerJur { get; set; }
		[XmlElement("OWNERCITY")]
		public CallVehicleRecordOwnerCity OwnerCity { get; set; }
		[XmlElement("OWNERSTATE")]
		public CallVehicleRecordOwnerState OwnerState { get; set; }
		[XmlElement("OWNERZIP")]
		public CallVehicleRecordOwnerZip OwnerZip { get; set; }
		/// <summary>
		/// As with the operator, the owner address is held in separate parts. The owner's pre and
		/// post direction and license fields sit near the end of the class rather than here.
		/// </summary>
		[XmlElement("OWNERSTREETNUM")]
		public CallVehicleRecordOwnerStreetNumber OwnerStreetNum { get; set; }
		[XmlElement("OWNERSTREETNAME")]
		public CallVehicleRecordOwnerStreetName OwnerStreetName { get; set; }
		[XmlElement("OWNERSTREETSUF")]
		public CallVehicleRecordOwnerStreetSuffix OwnerStreetSuf { get; set; }
		[XmlElement("OWNERSTREETAPT")]
		public CallVehicleRecordOwnerStreetApartment OwnerStreetApt { get; set; }
		[XmlElement("OWNERSSN")]
		public CallVehicleRecordOwnerSsn OwnerSSN { get; set; }
		[XmlElement("OWNERDOB")]
		public CallVehicleRecordOwnerDob OwnerDOB { get; set; }
		[XmlElement("OWNERSEX")]
		public CallVehicleRecordOwnerSex OwnerSex { get; set; }
		[XmlElement("OWNERRACE")]
		public CallVehicleRecordOwnerRace OwnerRace { get; set; }
		[XmlElement("OWNERETHNICITY")]
		public CallVehicleRecordOwnerEthnicity OwnerEthnicity { get; set; }
		/// <summary>
		/// Each tow detail comes as a code and a description in separate properties. Setting one
		/// does not change the other, so keeping them consistent is up to the caller.
		/// </summary>
		[XmlElement("TOWEDBYCODE")]
		public CallVehicleRecordTowedByCode TowedByCode { get; set; }
		[XmlElement("TOWEDBYDESC")]
		public CallVehicleRecordTowedByDescription TowedByDesc { get; set; }
		[XmlElement("TOWEDTOCODE")]
		public CallVehicleRecordTowedToCode TowedToCode { get; set; }
		[XmlElement("TOWEDTODESC")]
		public CallVehicleRecordTowedToDescription TowedToDesc { get; set; }
		[XmlElement("TOWREASONCODE")]
		public CallVehicleRecordTowReasonCode TowReasonCode { get; set; }
		[XmlElement("TOWREASONDESC")]
		public CallVehicleRecordTowReasonDescription TowReasonDesc { get; set; }
		[XmlElement("LEINS")]
		public CallVehicleRecordLeins Leins { get; set; }
		[XmlElement("RELEASEDTO")]
		public CallVehicleRecordReleasedTo ReleasedTo { get; set; }
		/// <summary>
		/// Release date and time are separate strings, like the creation values above, and are not
		/// parsed or compared here.
		/// </summary>
		[XmlElement("DATERELEASED")]
		public CallVehicleRecordDateReleased DateReleased { get; set; }
		[XmlElement("TIMERELEASED")]
		public CallVehicleRecordTimeReleased TimeReleased { get; set; }
		/// <summary>
		/// The modification fields are plain settable values, and this class never updates them by
		/// itself when other properties change.
		/// </summary>
		[XmlElement("MODIFIEDDATE")]
		public CallVehicleRecordModifiedDate ModifiedDate { get; set; }
		[XmlElement("MODIFIEDTIME")]
		public CallVehicleRecordModifiedTime ModifiedTime { get; set; }
		[XmlElement("MODIFIEDID")]
		public CallVehicleRecordModifiedID ModifiedID { get; set; }
		/// <summary>
		/// Boat details share the record with the vehicle fields. Either group can be left at its
		/// empty defaults, and both groups are written whenever their wrappers are non-null, which
		/// the constructor ensures.
		/// </summary>
		[XmlElement("HULLSN")]
		public CallVehicleRecordHullSerialNumber HullSN { get; set; }
		[XmlElement("COASTGUARDDOCNUM")]
		public CallVehicleRecordCoastGuardDocNumber CoastGuardDocNum { get; set; }
		[XmlElement("OWNERAPPLIEDNUM")]
		public CallVehicleRecordOwnerAppliedNumber OwnerAppliedNum { get; set; }
		[XmlElement("BOATBRAND")]
		public CallVehicleRecordBoatBrand BoatBrand { get; set; }
		[XmlElement("BOATTYPE")]
		public CallVehicleRecordBoatType BoatType { get; set; }
		[XmlElement("HULLMATERIAL")]
		public CallVehicleRecordHullMaterial HullMaterial { get; set; }
		[XmlElement("HULLSHAPE")]
		public CallVehicleRecordHullShape HullShape { get; set; }
		[XmlElement("EPD")]
		public CallVehicleRecordEPD EPD { get; set; }
		[XmlElement("PROPULSION")]
		public CallVehicleRecordPropulsion Propulsion { get; set; }
		[XmlElement("BOATCATEGORY")]
		public CallVehicleRecordBoatCategory BoatCategory { get; set; }
		[XmlElement("BOATMAKE")]
		public CallVehicleRecordBoatMake BoatMake { get; set; }
		[XmlElement("BOATLENGTH")]
		public CallVehicleRecordBoatLength BoatLength { get; set; }
		/// <summary>
		/// The amount is text, so "125.50" and an empty value both round-trip unchanged; any
		/// arithmetic needs the caller to parse it first.
		/// </summary>
		[XmlElement("EPDAMOUNT")]
		public CallVehicleRecordEPDAmount EPDAmount { get; set; }
		/// <summary>
		/// The released-person name parts are separate elements next to ReleasedTo, and each is an
		/// independent string.
		/// </summary>
		[XmlElement("RELEASEDFIRST")]
		public CallVehicleRecordReleasedFirst ReleasedFirst { get; set; }
		[XmlElement("RELEASEDMIDDLE")]
		public CallVehicleRecordReleasedMiddle ReleasedMiddle { get; set; }
		[XmlElement("RELEASEDQUAL")]
		public CallVehicleRecordReleasedQual ReleasedQual { get; set; }
		/// <summary>
		/// Like the other fields, this one is only carried through serialization; nothing in this
		/// class reads it or acts on it.
		/// </summary>
		[XmlElement("LOCKEDBYID")]
		public CallVehicleRecordLockedByID LockedByID { get; set; }
		/// <summary>
		/// Soundex values are stored, not computed. Changing OwnerLast or OperatorLast does not
		/// update these two properties, so they keep whatever value was last assigned or read.
		/// </summary>
		[XmlElement("OWNERLASTSOUNDEX")]
		public CallVehicleRecordOwnerLastSoundEx OwnerLastSoundex { get; set; }
		[XmlElement("OPERATORLASTSOUNDEX")]
		public CallVehicleRecordOperatorLastSoundEx OperatorLastSoundex { get; set; }
		[XmlElement("OWNERINSURANCECO")]
		public CallVehicleRecordOwnerInsuranceCompany OwnerInsuranceCo { get; set; }
		[XmlElement("OWNERINSURANCEPOLICY")]
		public CallVehicleRecordOwnerInsurancePolicy OwnerInsurancePolicy { get; set; }
		/// <summary>
		/// The registration expiry date is a string like the other dates, so its format is whatever
		/// the source XML supplies.
		/// </summary>
		[XmlElement("REGEXPDATE")]
		public CallVehicleRecordRegExpirationDate RegExpDate { get; set; }
		[XmlElement("OWNERSTREETPREDIR")]
		public CallVehicleRecordOwnerStreetPreDir OwnerStreetPreDir { get; set; }
		[XmlElement("OWNERSTREETPOSTDIR")]
		public CallVehicleRecordOwnerStreetPostDir OwnerStreetPostDir { get; set; }
		[XmlElement("OPERATORSTREETPREDIR")]
		public CallVehicleRecordOperatorStreetPreDir OperatorStreetPreDir { get; set; }
		[XmlElement("OPERATORSTREETPOSTDIR")]
		public CallVehicleRecordOperatorStreetPostDir OperatorStreetPostDir { get; set; }
		[XmlElement("OWNERLICENSESTATE")]
		public CallVehicleRecordOwnerLicenseState OwnerLicenseState { get; set; }
		[XmlElement("OWNERLICENSENUM")]
		public CallVehicleRecordOwnerLicenseNumber OwnerLicenseNum { get; set; }
		/// <summary>
		/// These search flags are strings like TowedYN, with no restriction on their contents.
		/// </summary>
		[XmlElement("OWNERNMSSEARCHYN")]
		public CallVehicleRecordOwnerNameSearchYN OwnerNmsSearchYN { get; set; }
		[XmlElement("OPERATORNMSSEARCHYN")]
		public CallVehicleRecordOperatorNameSearchYN OperatorNmsSearchYN { get; set; }
		/// <summary>
		/// Inside this class the simple name Guid binds to this property, not to System.Guid, so
		/// code added here that needs the framework type must write System.Guid in full.
		/// </summary>
		[XmlElement("GUID")]
		public CallVehicleRecordGuid Guid { get; set; }
    }
}
