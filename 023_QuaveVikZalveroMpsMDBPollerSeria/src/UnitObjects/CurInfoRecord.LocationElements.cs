/*
 * Wrapper types, each holding one text field of a record in the shape XmlSerializer expects: a
 * property of one of these types becomes an XML element whose content is a single Value attribute,
 * so a value of 3 under an element named ZONE is written as <ZONE Value="3" />. Every type has the
 * same body, a string backing field preset to string.Empty. A wrapper that is created but never
 * assigned serializes as Value="", and reading an element that lacks the attribute leaves Value
 * empty instead of null. The types hold text only: dates, times, seconds and Y/N flags are kept
 * exactly as the XML carries them, with no parsing or checking.
 */
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects
{
	/// <summary>
	/// Each field is its own CLR type. The element name is fixed by whatever property holds the
	/// wrapper, and the wrapper carries no element name of its own.
	/// </summary>
	public class CurInfoRecordStreetSuffix
	{
		/// <summary>
		/// The attribute name is matched case-sensitively on read, so input spelled value or VALUE
		/// is not bound and Value stays at its default.
		/// </summary>
		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		/// <summary>
		/// Preset to empty rather than null. Assigning null through the setter is not blocked, and
		/// XmlSerializer then leaves the attribute out entirely on write.
		/// </summary>
		string _value = string.Empty;
	}
	public class CurInfoRecordStreetApartment
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	/// <summary>
	/// The I-prefixed street types form a second set parallel to the Street ones: number, name,
	/// suffix, apartment, and the pre/post direction types further down. Both sets are plain
	/// strings, and nothing here ties one set to the other.
	/// </summary>
	public class CurInfoRecordIStreetNumber
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordIStreetName
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordIStreetSuffix
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordIStreetApartment
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordLocation
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordSiteNumber
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordDistrict
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordZone
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordSra
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordCurComments
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordQueryHitDescription
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordChaseType
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	/// <summary>
	/// Creation date, time, seconds and ID travel as four separate strings, and nothing here
	/// combines them into one timestamp.
	/// </summary>
	public class CurInfoRecordLocCreatedDate
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordLocCreatedTime
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordLocCreatedSec
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordLocCreatedID
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordPreviousCallNumber
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	/// <summary>
	/// YN types store the flag text verbatim. No check restricts it to Y or N, so any string
	/// round-trips unchanged.
	/// </summary>
	public class CurInfoRecordInFrontYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordMobileInitYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordInOutOfVehicleYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordUnassignedPanicYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordQueryHitCriticalYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordUnassignedQueryYN
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordSubDivision
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordIStreetPreDir
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordIStreetPostDir
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordStreetPreDir
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordStreetPostDir
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
	public class CurInfoRecordVarPortion
	{

		[XmlAttribute("Value")]
		public string Value { get { return _value; } set { _value = value; } }
		string _value = string.Empty;
	}
}
