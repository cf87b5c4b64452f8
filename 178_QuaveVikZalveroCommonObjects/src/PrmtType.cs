/*
 * Maps one fixed-width, 567-character text record of 35 fields onto string properties and back
 * again. Reading tRecBuffer pads each property value to its field width and joins the values in
 * field-number order. Writing tRecBuffer walks the string with a one-based cursor and hands each
 * slice to the matching property setter, which truncates, trims or pads it. The numbered accessors
 * (tFieldName, tFieldLength, tGetFieldValue, tSetFieldValue) are parallel switch tables over field
 * numbers 0 to 34, and they must stay in step with each other and with _fieldCount. The
 * AutoTrimFields flag decides whether stored values keep their trailing padding, and changing it
 * reparses the whole record so existing values follow the new mode.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class PrmtType : IDisposable, IZalveroCommonObject
{
        /// <summary>
        /// Set by Dispose; no other member of the class reads it.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Total record width: the last field's start, 81, plus its width, 486. The buffer getter
        /// pads the built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 567;
        /// <summary>
        /// Number of fields the buffer loops and tClearRec visit, numbers 0 through 34. Adding a
        /// field means raising this count and adding a case to every numbered switch.
        /// </summary>
        private int _fieldCount = 35;
        /// <summary>
        /// When true, setters store short input trimmed instead of padded to its width. Input
        /// longer than the width is cut to the width without trimming in either mode.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Record being parsed by GetField; set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means the
        /// record is used up or a read failed, and after that every GetField call yields an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record assembled piece by piece by AddToRecord; reset by PrepAddToRecord and read by
        /// GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Switches every stored value between trimmed and padded form, not just values set from
        /// now on.
        /// </summary>
        public bool AutoTrimFields {
		get { return _autoTrimFields; } 
		set
		{
				// The flag must be stored before the round trip on the next line. Reading
				// tRecBuffer pads every field to its width, and writing it back runs each slice
				// through its setter, which now trims or keeps padding. For example, a stored
				// PermitType of "A " becomes "A" when the flag is turned on.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer; //never remove this, it is to recalculate all fields
            }
	}
	/// <summary>
	/// Read by the buffer loops and tClearRec as the upper bound of field numbers.
	/// </summary>
	public int tFieldCount {
		get { return _fieldCount; }
	}
	public short tFixedRecLen {
		get { return _fixedRecordLength; }
	}
    /// <summary>
    /// The whole record as one string. The getter and setter use the instance's builder and parser
    /// fields, so each call must finish before another buffer call on the same instance begins.
    /// </summary>
    public string tRecBuffer{
        get
        {
			// Empties the builder left by any earlier call, so fields are not appended twice.
			PrepAddToRecord();
			// Fields are appended in number order, which is also the order of their start
			// positions.
			for (short loopIndex = 0; loopIndex <= tFieldCount - 1; loopIndex++)
			{
				if (tFieldName(Convert.ToInt16(loopIndex)) != "VarPortion") {
					// Each value is padded to its field width here, because AddToRecord is passed
					// -1 and adds no padding itself. With AutoTrimFields on, stored values can be
					// shorter than their width, and this padding keeps every later field at its
					// start position.
					AddToRecord(tGetFieldValue(loopIndex).PadRight(tFieldLength(loopIndex)), -1);
				} else if (tFieldName(Convert.ToInt16(loopIndex)) == "VarPortion") {
					// A field with this name is appended as it stands, with no width applied.
					AddToRecord(tGetFieldValue(loopIndex), -1);
				}
			}
			// The joined fields are padded to at least 567 characters, so a new instance with all
			// fields empty yields 567 spaces.
			return GetRecord(tFixedRecLen);
        }
        set
        {
			// Points the cursor at the first character of the new value before any slicing.
			PrepGetField(value);
			// Fields are read strictly in number order, each slice starting where the previous one
			// ended; the start-position table is not consulted.
			for (short intFieldIndex = 0; intFieldIndex <= tFieldCount - 1; intFieldIndex++)
			{
				if (tFieldName(Convert.ToInt16(intFieldIndex)) != "VarPortion") {
					// A record shorter than the layout leaves the missing fields empty. For a
					// 10-character record, PermitType takes characters 1 and 2 and fields 1 to 8
					// take one character each. The cursor then reaches 11, passes the length and
					// becomes -1, so fields 9 to 34 receive an empty string, which their setters
					// pad or leave empty according to AutoTrimFields. A field cut short by the end
					// of the record also comes back empty, because the Substring call throws.
					tSetFieldValue(Convert.ToInt16(intFieldIndex), GetField(tFieldLength(intFieldIndex)));
				} else if (tFieldName(Convert.ToInt16(intFieldIndex)) == "VarPortion") {
					// A length of -1 takes everything from the cursor to the end of the record.
					tSetFieldValue(Convert.ToInt16(intFieldIndex), GetField(-1));
				}
			}
        }
    }
	private string _permitType = string.Empty;
	/// <summary>
	/// Every field property below follows this pattern with its own width. Input longer than the
	/// width keeps only its first characters, so "ABC" becomes "AB". Shorter input goes through
	/// GetAutoTrimmedField, so "A" is stored as "A " with AutoTrimFields off, and " A" as "A" with
	/// it on. A null value throws, since its Length is read first.
	/// </summary>
	public string PermitType {
		get { return _permitType; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 2)
                _permitType = value.Substring(0, 2);
            else
                _permitType = GetAutoTrimmedField(value, 2);
        }
	}
	private string _locationNAR = string.Empty;
	public string LocationNAR {
		get { return _locationNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _locationNAR = value.Substring(0, 1);
            else
                _locationNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _occupantNAR = string.Empty;
	public string OccupantNAR {
		get { return _occupantNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _occupantNAR = value.Substring(0, 1);
            else
                _occupantNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _ownerNAR = string.Empty;
	public string OwnerNAR {
		get { return _ownerNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _ownerNAR = value.Substring(0, 1);
            else
                _ownerNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _vendorNAR = string.Empty;
	public string VendorNAR {
		get { return _vendorNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _vendorNAR = value.Substring(0, 1);
            else
                _vendorNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _vendorEmNAR = string.Empty;
	public string VendorEmNAR {
		get { return _vendorEmNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _vendorEmNAR = value.Substring(0, 1);
            else
                _vendorEmNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _licenseNAR = string.Empty;
	public string LicenseNAR {
		get { return _licenseNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _licenseNAR = value.Substring(0, 1);
            else
                _licenseNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _feeNAR = string.Empty;
	public string FeeNAR {
		get { return _feeNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _feeNAR = value.Substring(0, 1);
            else
                _feeNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _activityYN = string.Empty;
	public string ActivityYN {
		get { return _activityYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _activityYN = value.Substring(0, 1);
            else
                _activityYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _remarksYN = string.Empty;
	public string RemarksYN {
		get { return _remarksYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _remarksYN = value.Substring(0, 1);
            else
                _remarksYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _inspectionsYN = string.Empty;
	public string InspectionsYN {
		get { return _inspectionsYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _inspectionsYN = value.Substring(0, 1);
            else
                _inspectionsYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _complaintsYN = string.Empty;
	public string ComplaintsYN {
		get { return _complaintsYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _complaintsYN = value.Substring(0, 1);
            else
                _complaintsYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _violationsYN = string.Empty;
	public string ViolationsYN {
		get { return _violationsYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _violationsYN = value.Substring(0, 1);
            else
                _violationsYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _narrativeYN = string.Empty;
	public string NarrativeYN {
		get { return _narrativeYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _narrativeYN = value.Substring(0, 1);
            else
                _narrativeYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _createdDate = string.Empty;
	/// <summary>
	/// Eight characters of plain text; it is sliced and padded like any other field, with no date
	/// parsing here.
	/// </summary>
	public string CreatedDate {
		get { return _createdDate; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 8)
                _createdDate = value.Substring(0, 8);
            else
                _createdDate = GetAutoTrimmedField(value, 8);
        }
	}
	private string _createdTime = string.Empty;
	public string CreatedTime {
		get { return _createdTime; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 4)
                _createdTime = value.Substring(0, 4);
            else
                _createdTime = GetAutoTrimmedField(value, 4);
        }
	}
	private string _createdID = string.Empty;
	public string CreatedID {
		get { return _createdID; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 7)
                _createdID = value.Substring(0, 7);
            else
                _createdID = GetAutoTrimmedField(value, 7);
        }
	}
	private string _modifiedDate = string.Empty;
	public string ModifiedDate {
		get { return _modifiedDate; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 8)
                _modifiedDate = value.Substring(0, 8);
            else
                _modifiedDate = GetAutoTrimmedField(value, 8);
        }
	}
	private string _modifiedTime = string.Empty;
	public string ModifiedTime {
		get { return _modifiedTime; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 4)
                _modifiedTime = value.Substring(0, 4);
            else
                _modifiedTime = GetAutoTrimmedField(value, 4);
        }
	}
	private string _modifiedID = string.Empty;
	public string ModifiedID {
		get { return _modifiedID; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 7)
                _modifiedID = value.Substring(0, 7);
            else
                _modifiedID = GetAutoTrimmedField(value, 7);
        }
	}
	private string _defaultFee = string.Empty;
	/// <summary>
	/// Held as text of up to seven characters; no numeric check is made.
	/// </summary>
	public string DefaultFee {
		get { return _defaultFee; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 7)
                _defaultFee = value.Substring(0, 7);
            else
                _defaultFee = GetAutoTrimmedField(value, 7);
        }
	}
	private string _defaultEffectivePeriod = string.Empty;
	public string DefaultEffectivePeriod {
		get { return _defaultEffectivePeriod; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 4)
                _defaultEffectivePeriod = value.Substring(0, 4);
            else
                _defaultEffectivePeriod = GetAutoTrimmedField(value, 4);
        }
	}
	private string _phoneEmailYN = string.Empty;
	public string PhoneEmailYN {
		get { return _phoneEmailYN; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _phoneEmailYN = value.Substring(0, 1);
            else
                _phoneEmailYN = GetAutoTrimmedField(value, 1);
        }
	}
	private string _sigLines = string.Empty;
	public string SigLines {
		get { return _sigLines; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 2)
                _sigLines = value.Substring(0, 2);
            else
                _sigLines = GetAutoTrimmedField(value, 2);
        }
	}
	private string _defaultLicType = string.Empty;
	public string DefaultLicType {
		get { return _defaultLicType; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 5)
                _defaultLicType = value.Substring(0, 5);
            else
                _defaultLicType = GetAutoTrimmedField(value, 5);
        }
	}
	private string _defaultPeriodType = string.Empty;
	public string DefaultPeriodType {
		get { return _defaultPeriodType; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _defaultPeriodType = value.Substring(0, 1);
            else
                _defaultPeriodType = GetAutoTrimmedField(value, 1);
        }
	}
	private string _localRefNAR = string.Empty;
	public string LocalRefNAR {
		get { return _localRefNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _localRefNAR = value.Substring(0, 1);
            else
                _localRefNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _stateRefNAR = string.Empty;
	public string StateRefNAR {
		get { return _stateRefNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _stateRefNAR = value.Substring(0, 1);
            else
                _stateRefNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _otherRefNAR = string.Empty;
	public string OtherRefNAR {
		get { return _otherRefNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _otherRefNAR = value.Substring(0, 1);
            else
                _otherRefNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _callNAR = string.Empty;
	public string CallNAR {
		get { return _callNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _callNAR = value.Substring(0, 1);
            else
                _callNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _siteNAR = string.Empty;
	public string SiteNAR {
		get { return _siteNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _siteNAR = value.Substring(0, 1);
            else
                _siteNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _applicantNAR = string.Empty;
	public string ApplicantNAR {
		get { return _applicantNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _applicantNAR = value.Substring(0, 1);
            else
                _applicantNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _expirationDateNAR = string.Empty;
	public string ExpirationDateNAR {
		get { return _expirationDateNAR; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _expirationDateNAR = value.Substring(0, 1);
            else
                _expirationDateNAR = GetAutoTrimmedField(value, 1);
        }
	}
	private string _effectiveSameAsIssued = string.Empty;
	public string EffectiveSameAsIssued {
		get { return _effectiveSameAsIssued; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 1)
                _effectiveSameAsIssued = value.Substring(0, 1);
            else
                _effectiveSameAsIssued = GetAutoTrimmedField(value, 1);
        }
	}
	private string _filler = string.Empty;
	/// <summary>
	/// Widest field at 486 characters; it fills the record from offset 81 to its end at 567.
	/// </summary>
	public string Filler {
		get { return _filler; } 
		set
		{
			// do data validation or manipulation first
            if (value.Length > 486)
                _filler = value.Substring(0, 486);
            else
                _filler = GetAutoTrimmedField(value, 486);
        }
	}


        /// <summary>
        /// Only marks the instance as disposed. The properties and buffer members do not check the
        /// flag and keep working afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

	/// <summary>
	/// Maps a field number to its property name, and numbers outside 0 to 34 give an empty string.
	/// The buffer loops compare these names with "VarPortion" to choose between the padded and
	/// unpadded paths.
	/// </summary>
	public string tFieldName(short fieldNumber) 
	{
			switch (fieldNumber) {
			case 0:
				return "PermitType";
			case 1:
				return "LocationNAR";
			case 2:
				return "OccupantNAR";
			case 3:
				return "OwnerNAR";
			case 4:
				return "VendorNAR";
			case 5:
				return "VendorEmNAR";
			case 6:
				return "LicenseNAR";
			case 7:
				return "FeeNAR";
			case 8:
				return "ActivityYN";
			case 9:
				return "RemarksYN";
			case 10:
				return "InspectionsYN";
			case 11:
				return "ComplaintsYN";
			case 12:
				return "ViolationsYN";
			case 13:
				return "NarrativeYN";
			case 14:
				return "CreatedDate";
			case 15:
				return "CreatedTime";
			case 16:
				return "CreatedID";
			case 17:
				return "ModifiedDate";
			case 18:
				return "ModifiedTime";
			case 19:
				return "ModifiedID";
			case 20:
				return "DefaultFee";
			case 21:
				return "DefaultEffectivePeriod";
			case 22:
				return "PhoneEmailYN";
			case 23:
				return "SigLines";
			case 24:
				return "DefaultLicType";
			case 25:
				return "DefaultPeriodType";
			case 26:
				return "LocalRefNAR";
			case 27:
				return "StateRefNAR";
			case 28:
				return "OtherRefNAR";
			case 29:
				return "CallNAR";
			case 30:
				return "SiteNAR";
			case 31:
				return "ApplicantNAR";
			case 32:
				return "ExpirationDateNAR";
			case 33:
				return "EffectiveSameAsIssued";
			case 34:
				return "Filler";
			default:
				return string.Empty;
			}
	}

	/// <summary>
	/// Inverse of tFieldName: returns the field number for an exact, case-sensitive property name,
	/// or -1 when the name is unknown.
	/// </summary>
	public short tFieldByName(string fieldName)
	{
		switch (fieldName) {
		case "PermitType":
			return 0;
		case "LocationNAR":
			return 1;
		case "OccupantNAR":
			return 2;
		case "OwnerNAR":
			return 3;
		case "VendorNAR":
			return 4;
		case "VendorEmNAR":
			return 5;
		case "LicenseNAR":
			return 6;
		case "FeeNAR":
			return 7;
		case "ActivityYN":
			return 8;
		case "RemarksYN":
			return 9;
		case "InspectionsYN":
			return 10;
		case "ComplaintsYN":
			return 11;
		case "ViolationsYN":
			return 12;
		case "NarrativeYN":
			return 13;
		case "CreatedDate":
			return 14;
		case "CreatedTime":
			return 15;
		case "CreatedID":
			return 16;
		case "ModifiedDate":
			return 17;
		case "ModifiedTime":
			return 18;
		case "ModifiedID":
			return 19;
		case "DefaultFee":
			return 20;
		case "DefaultEffectivePeriod":
			return 21;
		case "PhoneEmailYN":
			return 22;
		case "SigLines":
			return 23;
		case "DefaultLicType":
			return 24;
		case "DefaultPeriodType":
			return 25;
		case "LocalRefNAR":
			return 26;
		case "StateRefNAR":
			return 27;
		case "OtherRefNAR":
			return 28;
		case "CallNAR":
			return 29;
		case "SiteNAR":
			return 30;
		case "ApplicantNAR":
			return 31;
		case "ExpirationDateNAR":
			return 32;
		case "EffectiveSameAsIssued":
			return 33;
		case "Filler":
			return 34;
		default:
			return -1;
		}
	}

	/// <summary>
	/// Zero-based offset of each field, equal to the previous offset plus the previous width; for
	/// example, CreatedTime starts at 15 + 8 = 23. Unknown numbers give 0. Keep this table in step
	/// with tFieldLength whenever widths change.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber) {
		case 0:
			return 0;
		case 1:
			return 2;
		case 2:
			return 3;
		case 3:
			return 4;
		case 4:
			return 5;
		case 5:
			return 6;
		case 6:
			return 7;
		case 7:
			return 8;
		case 8:
			return 9;
		case 9:
			return 10;
		case 10:
			return 11;
		case 11:
			return 12;
		case 12:
			return 13;
		case 13:
			return 14;
		case 14:
			return 15;
		case 15:
			return 23;
		case 16:
			return 27;
		case 17:
			return 34;
		case 18:
			return 42;
		case 19:
			return 46;
		case 20:
			return 53;
		case 21:
			return 60;
		case 22:
			return 64;
		case 23:
			return 65;
		case 24:
			return 67;
		case 25:
			return 72;
		case 26:
			return 73;
		case 27:
			return 74;
		case 28:
			return 75;
		case 29:
			return 76;
		case 30:
			return 77;
		case 31:
			return 78;
		case 32:
			return 79;
		case 33:
			return 80;
		case 34:
			return 81;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Width of each field, used both to pad when the buffer is built and to slice when it is
	/// parsed; the widths add up to 567. Unknown numbers give 0, which would make GetField take the
	/// rest of the record.
	/// </summary>
	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber) {
		case 0:
			return 2;
		case 1:
			return 1;
		case 2:
			return 1;
		case 3:
			return 1;
		case 4:
			return 1;
		case 5:
			return 1;
		case 6:
			return 1;
		case 7:
			return 1;
		case 8:
			return 1;
		case 9:
			return 1;
		case 10:
			return 1;
		case 11:
			return 1;
		case 12:
			return 1;
		case 13:
			return 1;
		case 14:
			return 8;
		case 15:
			return 4;
		case 16:
			return 7;
		case 17:
			return 8;
		case 18:
			return 4;
		case 19:
			return 7;
		case 20:
			return 7;
		case 21:
			return 4;
		case 22:
			return 1;
		case 23:
			return 2;
		case 24:
			return 5;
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
			return 1;
		case 31:
			return 1;
		case 32:
			return 1;
		case 33:
			return 1;
		case 34:
			return 486;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Returns the stored value, which can be shorter than its width when AutoTrimFields is on.
	/// Unknown numbers give an empty string.
	/// </summary>
	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber) {
		case 0:
			return PermitType;
		case 1:
			return LocationNAR;
		case 2:
			return OccupantNAR;
		case 3:
			return OwnerNAR;
		case 4:
			return VendorNAR;
		case 5:
			return VendorEmNAR;
		case 6:
			return LicenseNAR;
		case 7:
			return FeeNAR;
		case 8:
			return ActivityYN;
		case 9:
			return RemarksYN;
		case 10:
			return InspectionsYN;
		case 11:
			return ComplaintsYN;
		case 12:
			return ViolationsYN;
		case 13:
			return NarrativeYN;
		case 14:
			return CreatedDate;
		case 15:
			return CreatedTime;
		case 16:
			return CreatedID;
		case 17:
			return ModifiedDate;
		case 18:
			return ModifiedTime;
		case 19:
			return ModifiedID;
		case 20:
			return DefaultFee;
		case 21:
			return DefaultEffectivePeriod;
		case 22:
			return PhoneEmailYN;
		case 23:
			return SigLines;
		case 24:
			return DefaultLicType;
		case 25:
			return DefaultPeriodType;
		case 26:
			return LocalRefNAR;
		case 27:
			return StateRefNAR;
		case 28:
			return OtherRefNAR;
		case 29:
			return CallNAR;
		case 30:
			return SiteNAR;
		case 31:
			return ApplicantNAR;
		case 32:
			return ExpirationDateNAR;
		case 33:
			return EffectiveSameAsIssued;
		case 34:
			return Filler;
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Routes the value through the property setter, so it is truncated, trimmed or padded just
	/// like a direct assignment. An unknown number is ignored.
	/// </summary>
	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber) {
		case 0:
			PermitType = fieldValue;
			break;
		case 1:
			LocationNAR = fieldValue;
			break;
		case 2:
			OccupantNAR = fieldValue;
			break;
		case 3:
			OwnerNAR = fieldValue;
			break;
		case 4:
			VendorNAR = fieldValue;
			break;
		case 5:
			VendorEmNAR = fieldValue;
			break;
		case 6:
			LicenseNAR = fieldValue;
			break;
		case 7:
			FeeNAR = fieldValue;
			break;
		case 8:
			ActivityYN = fieldValue;
			break;
		case 9:
			RemarksYN = fieldValue;
			break;
		case 10:
			InspectionsYN = fieldValue;
			break;
		case 11:
			ComplaintsYN = fieldValue;
			break;
		case 12:
			ViolationsYN = fieldValue;
			break;
		case 13:
			NarrativeYN = fieldValue;
			break;
		case 14:
			CreatedDate = fieldValue;
			break;
		case 15:
			CreatedTime = fieldValue;
			break;
		case 16:
			CreatedID = fieldValue;
			break;
		case 17:
			ModifiedDate = fieldValue;
			break;
		case 18:
			ModifiedTime = fieldValue;
			break;
		case 19:
			ModifiedID = fieldValue;
			break;
		case 20:
			DefaultFee = fieldValue;
			break;
		case 21:
			DefaultEffectivePeriod = fieldValue;
			break;
		case 22:
			PhoneEmailYN = fieldValue;
			break;
		case 23:
			SigLines = fieldValue;
			break;
		case 24:
			DefaultLicType = fieldValue;
			break;
		case 25:
			DefaultPeriodType = fieldValue;
			break;
		case 26:
			LocalRefNAR = fieldValue;
			break;
		case 27:
			StateRefNAR = fieldValue;
			break;
		case 28:
			OtherRefNAR = fieldValue;
			break;
		case 29:
			CallNAR = fieldValue;
			break;
		case 30:
			SiteNAR = fieldValue;
			break;
		case 31:
			ApplicantNAR = fieldValue;
			break;
		case 32:
			ExpirationDateNAR = fieldValue;
			break;
		case 33:
			EffectiveSameAsIssued = fieldValue;
			break;
		case 34:
			Filler = fieldValue;
			break;
		}
	}

        /// <summary>
        /// Sets every field to an empty string through its setter. Each field ends up as spaces at
        /// its width, or empty when AutoTrimFields is on.
        /// </summary>
        public void tClearRec() 
        {
                for (short intFieldIndex = 0; intFieldIndex <= tFieldCount - 1; intFieldIndex++) {
                        tSetFieldValue(Convert.ToInt16(intFieldIndex), string.Empty);
                }
        }
	/// <summary>
	/// Copies another record by reading its tRecBuffer and parsing that string into this instance,
	/// so this instance's AutoTrimFields mode applies to the copy.
	/// </summary>
	public void tClone(object sourceRecObj)
	{
            try 
			{
				if (sourceRecObj != null) 
				{
					// Only the simple type name is compared. If a same-named type from another
					// namespace is passed, GetValue throws and the catch clears this record.
					if (sourceRecObj.GetType().Name == GetType().Name) 
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else 
					{
						// Every unusable source (null, another type or a failed read) leaves this
						// record cleared. Parsing an empty string makes the first Substring throw,
						// so every field receives an empty string.
						tRecBuffer = string.Empty;
					}
				} else 
				{
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
	}
	/// <summary>
	/// Used by every field setter for input no longer than the field's width. It trims both ends
	/// when AutoTrimFields is on and otherwise pads on the right to the width; for example, width 4
	/// and "AB" give "AB  ".
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
	}

	/// <summary>
	/// Must run before the first AddToRecord of a build, or new pieces are appended to the previous
	/// record.
	/// </summary>
	private void PrepAddToRecord() 
	{
			_recordToBuild = string.Empty;
	}
	/// <summary>
	/// A positive length pads the piece to that width, while zero or a negative length appends it
	/// unchanged, which is how the buffer getter calls it.
	/// </summary>
	private void AddToRecord(string field, short fieldLength) 
	{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
	}
	/// <summary>
	/// Starts a parse; the cursor is one-based, so 1 is the first character.
	/// </summary>
	private void PrepGetField(string entireRecord) 
	{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
	}

	/// <summary>
	/// Returns the next fieldLength characters and advances the cursor. With a length of zero or
	/// less, it returns the rest of the record and ends the parse.
	/// </summary>
	private string GetField(short fieldLength) 
	{
			string retField = string.Empty;
			try {
				// Once the cursor is -1, every remaining call returns the empty string it started
				// with.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// Subtracting 1 converts the one-based cursor to Substring's zero-based
						// index.
						retField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = Convert.ToInt16((_nextStartField + fieldLength));
						// Reading past the last character ends the parse. With a 567-character
						// record, the cursor after Filler is 1 + 567 = 568, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						retField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// A slice running past the end, or a null record, lands here. The cursor is
				// closed, so all later fields come back empty too.
				_nextStartField = -1;
				return string.Empty;
			}
			return retField;
	}

	/// <summary>
	/// Returns the built record padded on the right to smallestLength when it is shorter. A record
	/// already that long or longer is returned whole, not cut.
	/// </summary>
	private string GetRecord(short smallestLength)
	{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			return retVal;
	}
}
}
