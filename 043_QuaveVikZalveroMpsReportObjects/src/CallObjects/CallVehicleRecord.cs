/*
 * Models one call vehicle row as an XML-serializable object graph: a CallVehicleRecord holds one
 * wrapper object per column, and each wrapper defined here carries its text in a single Value
 * attribute. XmlSerializer writes each non-null wrapper as an element named by the XmlElement
 * attribute on its record property, such as <OWNERCITY Value="abc" />, and reads such elements
 * back into the same wrapper types. The record's constructor fills every property with a fresh
 * wrapper, so a new or partly read record has no null members. The wrappers defined here neither
 * parse nor check their text, so their dates, times, amounts, flags and names all travel as plain
 * strings.
 */
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;

namespace QuaveVik.Zalvero.Mps.ReportObjects.CallObjects
{
	#region CallVehicleRecordOperatorDob
	/// <summary>
	/// Wraps the operator's DOB text as an element with one Value attribute. Every wrapper defined
	/// in this file has exactly this shape, so a change to the pattern has to be repeated in each
	/// of them to keep the XML uniform.
	/// </summary>
	public class CallVehicleRecordOperatorDob
	{
		/// <summary>
		/// Makes Value an XML attribute named Value rather than a child element or element text.
		/// With the record's OperatorDOB property holding "abc", the output is &lt;OPERATORDOB
		/// Value="abc" /&gt;. The attribute name is fixed here, so renaming the C# property leaves
		/// the XML unchanged.
		/// </summary>
		[XmlAttribute("Value")]
		public string Value {
			get { return _value; }
			// The setter accepts any string, null included. XmlSerializer leaves a null Value out
			// of the element entirely, while it writes an empty string as Value="".
			set { _value = value; }
		}
		/// <summary>
		/// Starting at string.Empty means a new wrapper serializes as Value="". When a read element
		/// has no Value attribute, the property stays empty instead of becoming null, so callers
		/// can use the text without a null check unless they assign null themselves.
		/// </summary>
		private string _value = string.Empty;
	}
	#endregion

	#region CallVehicleRecordOperatorSex
	/// <summary>
	/// Operator sex as free text. Nothing here restricts it to a code list, so whatever is assigned
	/// is written back out unchanged.
	/// </summary>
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
	/// <summary>
	/// Operator race in the same one-attribute shape, stored exactly as assigned with no
	/// conversion.
	/// </summary>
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
	/// <summary>
	/// Operator ethnicity as raw text. OwnerEthnicity further down is the matching wrapper for the
	/// owner, and the two are independent objects with separate values.
	/// </summary>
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
	/// <summary>
	/// Text for the BORI column. The record exposes it as BorI and writes it as the BORI element,
	/// and nothing in this file interprets its content.
	/// </summary>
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
	/// <summary>
	/// Business name text. It is kept apart from the owner's personal name parts, which have their
	/// own wrappers, so setting one never alters the other.
	/// </summary>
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
	/// <summary>
	/// Owner wrappers start here and parallel the record's operator properties: name parts,
	/// jurisdiction, address, SSN, DOB, sex, race and ethnicity. They are distinct types, so an
	/// owner value cannot be assigned to an operator property without a compile error.
	/// </summary>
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
	/// <summary>
	/// Name qualifier text for the owner, written under OWNERQUAL. ReleasedQual further down has
	/// the same shape for the released-to party.
	/// </summary>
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
	/// <summary>
	/// The record calls this property OwnerJur and writes it as OWNERJUR. The abbreviation exists
	/// only on the record side; this type spells the word out.
	/// </summary>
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
	/// Owner city as text, with no link to OwnerState or OwnerZip; each address part is set and
	/// serialized on its own.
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
	/// The zip is kept as a string, so leading zeros and any extension text survive a write and
	/// read unchanged, which a numeric type would not guarantee.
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
	/// The street number is text rather than a number, so a value such as 12B is accepted, and an
	/// unset number serializes as Value="" rather than as zero.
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
	/// <summary>
	/// Street suffix text, separate from the street name, so a consumer rebuilding a full address
	/// has to join the parts itself.
	/// </summary>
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
	/// <summary>
	/// Apartment or unit text, written as OWNERSTREETAPT; an unset value still produces the element
	/// with an empty Value attribute.
	/// </summary>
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
	/// Owner SSN as plain text with no formatting applied, so separators are kept exactly as
	/// assigned.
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
	/// Owner DOB as text, not a date type, so no format is enforced and an unparseable value is
	/// written back out as given.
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
	/// Tow codes and their descriptions are separate wrappers and separate elements. Nothing keeps
	/// a code and its description consistent, so a caller that changes one must set the other
	/// itself.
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
	/// Towed-to code, paired by name only with CallVehicleRecordTowedToDescription; as with the
	/// towed-by pair, the two values are independent.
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
	/// Tow reason code. Its description lives in the next wrapper and is not looked up or derived
	/// from this value.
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
	/// <summary>
	/// The type name and the LEINS element keep this spelling. Changing the text in the XmlElement
	/// attribute would change the element name that writers and readers of this XML use.
	/// </summary>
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
	/// <summary>
	/// Released-to text, held separately from the ReleasedFirst, ReleasedMiddle and ReleasedQual
	/// wrappers further down; none of them is built from the others.
	/// </summary>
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
	/// The release date and the release time are separate strings. Combining them into one point in
	/// time is left to whoever reads them, and no format is checked here.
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
	/// Modified date, time and ID form a separate group from the created stamp at the top of the
	/// record; this class updates neither group on its own when values change.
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
	/// <summary>
	/// Hull serial number text, exposed on the record under the shorter name HullSN and written as
	/// the HULLSN element.
	/// </summary>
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
	/// <summary>
	/// Document number for a boat, as text, written as COASTGUARDDOCNUM.
	/// </summary>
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
	/// <summary>
	/// Boat-specific columns share the record with the road-vehicle fields. For a row with no boat
	/// data they keep their empty default and are still written, as Value="".
	/// </summary>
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
	/// <summary>
	/// Text for the EPD column. EPDAmount further down is a separate wrapper, and neither value is
	/// derived from the other.
	/// </summary>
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
	/// Boat length is text, so no unit or numeric range is enforced; "abc" would be accepted and
	/// written unchanged.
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
	/// The amount is not parsed as a number, so its formatting, including any decimal separator, is
	/// whatever the assigning code put in.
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
	/// First name of the released-to party. It and ReleasedMiddle and ReleasedQual are set
	/// independently of ReleasedTo.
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
	/// <summary>
	/// Lock holder ID as text, carried in the XML like any other column; this class does nothing
	/// with it beyond storing it.
	/// </summary>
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
	/// Holds whatever text is assigned. This class computes nothing from OwnerLast, so the two must
	/// be kept in step by the code that fills them; the operator variant below works the same way.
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
	/// <summary>
	/// Insurance company and policy for the owner are two unrelated strings here; a policy can be
	/// set without a company and vice versa.
	/// </summary>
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
	/// Registration expiry date as text, with no date parsing or comparison done in this class.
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
	/// <summary>
	/// Pre- and post-direction text for the owner's street, each in its own element around the
	/// street name parts above.
	/// </summary>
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
	/// <summary>
	/// Pre- and post-direction text for the operator's street, the operator counterparts of the two
	/// owner wrappers just above.
	/// </summary>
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
	/// <summary>
	/// Owner license state and number, the owner-side counterparts of the record's
	/// OperatorLicenseState and OperatorLicenseNum properties.
	/// </summary>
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
	/// Flag text. Nothing limits it to Y or N. The record property is named OwnerNmsSearchYN, so
	/// the type and the property spell the middle part differently.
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
	/// Guid text kept as a string; its format is not checked, and an unset value serializes as
	/// Value="".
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

	#region CallVehicleRecord
	/// <summary>
	/// One vehicle (CALLVEH) row of the call, written as recCallveh. Properties are named as on the
	/// Callveh record so CallReportMapper pairs them by name.
	/// </summary>
	public class CallVehicleRecord
	{
		/// <summary>
		/// Creates a fresh wrapper for each of the 98 properties declared below, in the same order.
		/// XmlSerializer runs this parameterless constructor before reading, so an element missing
		/// from the input leaves its property holding a new wrapper rather than null. A property
		/// added later needs a line here too, or it starts null and XmlSerializer leaves its
		/// element out when writing.
		/// </summary>
		public CallVehicleRecord()
		{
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
		/// Each XmlElement name is the property name in upper case. XML names are case-sensitive,
		/// so an input element spelled CallNum is not matched to this property; XmlSerializer skips
		/// unmatched elements, and the property keeps the wrapper the constructor gave it.
		/// </summary>
		[XmlElement("CALLNUM")]
		public CallVehicleRecordCallNumber CallNum { get; set; }

		/// <summary>
		/// The creation stamp is split across four elements: date, time, seconds and creator ID.
		/// Nothing here combines or checks them together.
		/// </summary>
		[XmlElement("CREATEDDATE")]
		public CallVehicleRecordCreatedDate CreatedDate { get; set; }

		[XmlElement("CREATEDTIME")]
		public CallVehicleRecordCreatedTime CreatedTime { get; set; }

		[XmlElement("CREATEDSEC")]
		public CallVehicleRecordCreatedSecond CreatedSec { get; set; }

		[XmlElement("CREATEDID")]
		public CallVehicleRecordCreatedID CreatedID { get; set; }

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
		/// The property spells SSN in capitals while its type uses Ssn. Only the attribute text
		/// OPERATORSSN decides the XML name.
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

		/// <summary>
		/// The property name BorI differs in case from its type CallVehicleRecordBORI, but the
		/// element is BORI either way because the attribute sets it.
		/// </summary>
		[XmlElement("BORI")]
		public CallVehicleRecordBORI BorI { get; set; }

		[XmlElement("BUSINESSNAME")]
		public CallVehicleRecordBusinessName BusinessName { get; set; }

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

		/// <summary>
		/// The property, type and element all use the spelling Leins, so any code that looks this
		/// column up by name has to use that spelling.
		/// </summary>
		[XmlElement("LEINS")]
		public CallVehicleRecordLeins Leins { get; set; }

		[XmlElement("RELEASEDTO")]
		public CallVehicleRecordReleasedTo ReleasedTo { get; set; }

		[XmlElement("DATERELEASED")]
		public CallVehicleRecordDateReleased DateReleased { get; set; }

		[XmlElement("TIMERELEASED")]
		public CallVehicleRecordTimeReleased TimeReleased { get; set; }

		[XmlElement("MODIFIEDDATE")]
		public CallVehicleRecordModifiedDate ModifiedDate { get; set; }

		[XmlElement("MODIFIEDTIME")]
		public CallVehicleRecordModifiedTime ModifiedTime { get; set; }

		[XmlElement("MODIFIEDID")]
		public CallVehicleRecordModifiedID ModifiedID { get; set; }

		/// <summary>
		/// The short property name HullSN pairs with the longer type name
		/// CallVehicleRecordHullSerialNumber. The element takes the short form.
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

		[XmlElement("EPDAMOUNT")]
		public CallVehicleRecordEPDAmount EPDAmount { get; set; }

		[XmlElement("RELEASEDFIRST")]
		public CallVehicleRecordReleasedFirst ReleasedFirst { get; set; }

		[XmlElement("RELEASEDMIDDLE")]
		public CallVehicleRecordReleasedMiddle ReleasedMiddle { get; set; }

		[XmlElement("RELEASEDQUAL")]
		public CallVehicleRecordReleasedQual ReleasedQual { get; set; }

		[XmlElement("LOCKEDBYID")]
		public CallVehicleRecordLockedByID LockedByID { get; set; }

		/// <summary>
		/// The property spells Soundex while the types spell SoundEx. The attribute text
		/// OWNERLASTSOUNDEX decides the XML name, so the difference does not reach the output.
		/// </summary>
		[XmlElement("OWNERLASTSOUNDEX")]
		public CallVehicleRecordOwnerLastSoundEx OwnerLastSoundex { get; set; }

		[XmlElement("OPERATORLASTSOUNDEX")]
		public CallVehicleRecordOperatorLastSoundEx OperatorLastSoundex { get; set; }

		[XmlElement("OWNERINSURANCECO")]
		public CallVehicleRecordOwnerInsuranceCompany OwnerInsuranceCo { get; set; }

		[XmlElement("OWNERINSURANCEPOLICY")]
		public CallVehicleRecordOwnerInsurancePolicy OwnerInsurancePolicy { get; set; }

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
		/// Nms in the property and element names corresponds to Name in the type name
		/// CallVehicleRecordOwnerNameSearchYN. The operator flag below follows the same pattern.
		/// </summary>
		[XmlElement("OWNERNMSSEARCHYN")]
		public CallVehicleRecordOwnerNameSearchYN OwnerNmsSearchYN { get; set; }

		[XmlElement("OPERATORNMSSEARCHYN")]
		public CallVehicleRecordOperatorNameSearchYN OperatorNmsSearchYN { get; set; }

		/// <summary>
		/// Inside this class the simple name Guid refers to this property, so code added here that
		/// needs the System.Guid type has to qualify it fully.
		/// </summary>
		[XmlElement("GUID")]
		public CallVehicleRecordGuid Guid { get; set; }
	}
	#endregion
}
