using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
	#region CallVehicleRecordOperatorDob
	/// <summary>
	/// Wraps one field as an element with a single "Value" attribute. Every class in this file has
	/// the same shape, so a change to one should be copied to the others to keep the report XML
	/// uniform. XmlSerializer needs the implicit public parameterless constructor, so any
	/// constructor with parameters must come with a parameterless one.
	/// </summary>
	public class CallVehicleRecordOperatorDob
	{
		/// <summary>
		/// The attribute name is fixed to "Value" and does not follow the property name. Renaming
		/// the property leaves the XML unchanged, but editing this string changes the attribute
		/// that every reader of the field element looks for.
		/// </summary>
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			// The setter does no trimming, validation or null check. If null is assigned,
			// XmlSerializer leaves the attribute out entirely, while an empty string is written as
			// Value="".
			set { _value = value; }
		}
		/// <summary>
		/// Because the field starts at string.Empty, a field that is never set is still written as
		/// Value="". A field whose attribute is missing on deserialization reads back as empty, not
		/// null.
		/// </summary>
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorSex
	public class CallVehicleRecordOperatorSex
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorRace
	public class CallVehicleRecordOperatorRace
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorEthnicity
	public class CallVehicleRecordOperatorEthnicity
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBORI
	public class CallVehicleRecordBORI
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBusinessName
	public class CallVehicleRecordBusinessName
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerLastName
	public class CallVehicleRecordOwnerLastName
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerFirstName
	public class CallVehicleRecordOwnerFirstName
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerMiddleName
	public class CallVehicleRecordOwnerMiddleName
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerQual
	public class CallVehicleRecordOwnerQual
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerJurisdiction
	public class CallVehicleRecordOwnerJurisdiction
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerCity
	/// <summary>
	/// City, state and zip are three separate wrappers, and nothing here checks that they agree
	/// with each other.
	/// </summary>
	public class CallVehicleRecordOwnerCity
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerState
	public class CallVehicleRecordOwnerState
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerZip
	/// <summary>
	/// The zip is held as text, so any leading zeros it was given are written back unchanged.
	/// </summary>
	public class CallVehicleRecordOwnerZip
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetNumber
	/// <summary>
	/// The street number is kept as text, so values that are not purely digits serialize as given.
	/// </summary>
	public class CallVehicleRecordOwnerStreetNumber
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetName
	public class CallVehicleRecordOwnerStreetName
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetSuffix
	public class CallVehicleRecordOwnerStreetSuffix
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetApartment
	public class CallVehicleRecordOwnerStreetApartment
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerSsn
	/// <summary>
	/// The value is written exactly as assigned, and no formatting or pattern check is applied.
	/// </summary>
	public class CallVehicleRecordOwnerSsn
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerDob
	/// <summary>
	/// The date is held as a string and never parsed. Its format is whatever the caller supplies,
	/// and comparisons on it are plain text comparisons.
	/// </summary>
	public class CallVehicleRecordOwnerDob
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerSex
	public class CallVehicleRecordOwnerSex
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerRace
	public class CallVehicleRecordOwnerRace
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerEthnicity
	public class CallVehicleRecordOwnerEthnicity
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowedByCode
	/// <summary>
	/// The code and its description are separate wrappers. Setting one never updates the other, so
	/// the caller has to keep the pair consistent.
	/// </summary>
	public class CallVehicleRecordTowedByCode
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowedByDescription
	public class CallVehicleRecordTowedByDescription
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowedToCode
	/// <summary>
	/// The towed-to code and description are paired the same way and are not linked to each other.
	/// </summary>
	public class CallVehicleRecordTowedToCode
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowedToDescription
	public class CallVehicleRecordTowedToDescription
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowReasonCode
	/// <summary>
	/// The reason code and description are also independent; a code with no matching description
	/// serializes without complaint.
	/// </summary>
	public class CallVehicleRecordTowReasonCode
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTowReasonDescription
	public class CallVehicleRecordTowReasonDescription
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordLeins
	public class CallVehicleRecordLeins
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordReleasedTo
	public class CallVehicleRecordReleasedTo
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordDateReleased
	/// <summary>
	/// The release date and time are separate strings with no parsing. A date without a time, or a
	/// time without a date, is written as given.
	/// </summary>
	public class CallVehicleRecordDateReleased
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordTimeReleased
	public class CallVehicleRecordTimeReleased
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordModifiedDate
	/// <summary>
	/// The modified date, time and ID are independent wrappers, and nothing here stamps them
	/// automatically.
	/// </summary>
	public class CallVehicleRecordModifiedDate
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordModifiedTime
	public class CallVehicleRecordModifiedTime
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordModifiedID
	public class CallVehicleRecordModifiedID
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordHullSerialNumber
	public class CallVehicleRecordHullSerialNumber
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordCoastGuardDocNumber
	public class CallVehicleRecordCoastGuardDocNumber
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerAppliedNumber
	public class CallVehicleRecordOwnerAppliedNumber
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBoatBrand
	public class CallVehicleRecordBoatBrand
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBoatType
	public class CallVehicleRecordBoatType
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordHullMaterial
	public class CallVehicleRecordHullMaterial
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordHullShape
	public class CallVehicleRecordHullShape
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordEPD
	public class CallVehicleRecordEPD
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordPropulsion
	public class CallVehicleRecordPropulsion
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBoatCategory
	public class CallVehicleRecordBoatCategory
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBoatMake
	public class CallVehicleRecordBoatMake
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordBoatLength
	/// <summary>
	/// The length is kept as text with no numeric or range check, so "0", an empty value and
	/// non-numeric text all serialize unchanged.
	/// </summary>
	public class CallVehicleRecordBoatLength
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordEPDAmount
	/// <summary>
	/// The amount is text as well, so no rounding, currency handling or sign check happens here.
	/// </summary>
	public class CallVehicleRecordEPDAmount
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordReleasedFirst
	/// <summary>
	/// The released first, middle and qual fields are separate from ReleasedTo. Nothing combines or
	/// cross-checks them.
	/// </summary>
	public class CallVehicleRecordReleasedFirst
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordReleasedMiddle
	public class CallVehicleRecordReleasedMiddle
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordReleasedQual
	public class CallVehicleRecordReleasedQual
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordLockedByID
	public class CallVehicleRecordLockedByID
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerLastSoundEx
	/// <summary>
	/// This value is not computed from the owner last name. It holds whatever was assigned and does
	/// not change when the last name changes.
	/// </summary>
	public class CallVehicleRecordOwnerLastSoundEx
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorLastSoundEx
	/// <summary>
	/// The same applies here: it is independent of any operator name field and is never
	/// recalculated.
	/// </summary>
	public class CallVehicleRecordOperatorLastSoundEx
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerInsuranceCompany
	public class CallVehicleRecordOwnerInsuranceCompany
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerInsurancePolicy
	public class CallVehicleRecordOwnerInsurancePolicy
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordRegExpirationDate
	/// <summary>
	/// The expiration date is stored as unparsed text, so an expired or malformed date is written
	/// without any check.
	/// </summary>
	public class CallVehicleRecordRegExpirationDate
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetPreDir
	public class CallVehicleRecordOwnerStreetPreDir
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerStreetPostDir
	public class CallVehicleRecordOwnerStreetPostDir
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorStreetPreDir
	public class CallVehicleRecordOperatorStreetPreDir
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorStreetPostDir
	public class CallVehicleRecordOperatorStreetPostDir
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerLicenseState
	public class CallVehicleRecordOwnerLicenseState
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerLicenseNumber
	public class CallVehicleRecordOwnerLicenseNumber
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOwnerNameSearchYN
	/// <summary>
	/// The value is not restricted to Y or N; any text, including an empty string, is written as
	/// is.
	/// </summary>
	public class CallVehicleRecordOwnerNameSearchYN
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorNameSearchYN
	/// <summary>
	/// The operator flag is unrestricted in the same way as the owner flag.
	/// </summary>
	public class CallVehicleRecordOperatorNameSearchYN
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordGuid
	/// <summary>
	/// The identifier is held as a string, not a System.Guid, so no format check is done and an
	/// unset value is written as Value="".
	/// </summary>
	public class CallVehicleRecordGuid
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordVarPortion
	/// <summary>
	/// Like every other wrapper here, this one stores a single string with no length limit or
	/// structure imposed by the class.
	/// </summary>
	public class CallVehicleRecordVarPortion
	{
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			set { _value = value; }
		}
		private string _value = string.Empty;
	}
	#endregion
}
