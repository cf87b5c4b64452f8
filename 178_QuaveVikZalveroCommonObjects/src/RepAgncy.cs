/*
 * Converts between a single 807-character fixed-width text record and 37 string properties, each
 * with its own fixed width, and exposes per-field metadata looked up by field number. Reading
 * tRecBuffer walks field numbers 0 through 36 in order, pads each stored value to its width from
 * tFieldLength, and joins the pieces. Writing tRecBuffer cuts incoming text into the same widths
 * with a moving cursor and passes each piece to the matching property setter through
 * tSetFieldValue. Every setter caps its value at the field width, then pads it or, when
 * AutoTrimFields is on, trims it. Building and splitting share private scratch fields, so each
 * Prep call must run before its Add or Get calls. tClone copies another record through its text
 * form, and tClearRec blanks every field through tSetFieldValue.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Runtime serialization of this type covers every private field, including the scratch state
    /// used while a record is built or split.
    /// </summary>
    [Serializable()]
    public class RepAgncy : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width. It equals the sum of the widths in tFieldLength: the last field,
        /// Filler, starts at 655 and is 152 wide, so it ends at 807. The tRecBuffer getter pads a
        /// shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 807;
        /// <summary>
        /// tRecBuffer and tClearRec loop over field numbers 0 to this count minus one, which is 0
        /// to 36. A field numbered 37 or higher would be skipped by those loops.
        /// </summary>
        private int _fieldCount = 37;
        /// <summary>
        /// Backing fields start as empty strings, not padded ones, so a property that was never
        /// assigned returns "" until it is set. The tRecBuffer getter still pads such a value to
        /// its width.
        /// </summary>
        private string _oRINumber = string.Empty;
        private string _agencyName = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuffix = string.Empty;
        private string _streetApt = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _jur = string.Empty;
        private string _county = string.Empty;
        private string _contactFirstName = string.Empty;
        private string _contactLastName = string.Empty;
        private string _contactMidName = string.Empty;
        private string _contactTitle = string.Empty;
        private string _chiefFirstName = string.Empty;
        private string _chiefLastName = string.Empty;
        private string _chiefMidName = string.Empty;
        private string _chiefEmail = string.Empty;
        private string _chiefTitle = string.Empty;
        private string _softwareVendor = string.Empty;
        private string _webAddress = string.Empty;
        private string _telephoneNum = string.Empty;
        private string _telephoneExt = string.Empty;
        private string _faxNumber = string.Empty;
        private string _emailAddress = string.Empty;
        private string _activeYN = string.Empty;
        private string _activityDate = string.Empty;
        private string _population = string.Empty;
        private string _usePaperUCRYN = string.Empty;
        private string _accreditedYN = string.Empty;
        private string _comments = string.Empty;
        private string _alternateORI = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _submitsCargoTheftYN = string.Empty;
        private string _filler = string.Empty;


        /// <summary>
        /// Leaves every field empty and AutoTrimFields false, so the first assignment to any
        /// property pads the value to its width.
        /// </summary>
        public RepAgncy()
        {
        }

        #region IDisposable Support and variables

        /// <summary>
        /// Set by Dispose. No other member reads it, so the object stays usable after disposal.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Releases nothing, because the class holds no resources. It only marks the object as
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set whether or not it was already set, so calling Dispose more than once is
        /// harmless.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // do nothing; no need for Close()
            }
            this._disposed = true;
        }

        #endregion IDisposable Support

        /// <summary>
        /// Defaults to false, so setters pad values to their field width until a caller turns
        /// trimming on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// If True then all fields set in this class will be automatically trimmed to field length.
        /// Normally fields set this way will be padded to field length.  
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning the record text to itself rebuilds the text from the current values and
            // splits it back through every setter. Values already stored are then reformatted
            // under the new mode: padded when false, trimmed when true. Trim removes leading
            // blanks as well, so "  AB" in a 5-wide field becomes "AB" and is left-aligned when
            // the record is next built.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } // assumed to always work since already initialized or was correct
        }

        /// <summary>
        /// Text being split by the tRecBuffer setter. PrepGetField sets it and GetField reads it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means the
        /// text is used up or a read failed; after that, every GetField call returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Text being built by the tRecBuffer getter. PrepAddToRecord empties it, AddToRecord
        /// extends it and GetRecord returns it. Every read of tRecBuffer overwrites it.
        /// </summary>
        private string _recordToBuild;

        #region Custom Routines


        /// <summary>
        /// Returns the property name for a field number, or an empty string when the number matches
        /// no case. tRecBuffer compares these names with "VarPortion", but no name returned here
        /// equals it, so every field takes the padded path.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)RepAgncyFieldNumbers.ORINumber:
                    return "ORINumber";
                case (short)RepAgncyFieldNumbers.AgencyName:
                    return "AgencyName";
                case (short)RepAgncyFieldNumbers.StreetNum:
                    return "StreetNum";
                case (short)RepAgncyFieldNumbers.StreetName:
                    return "StreetName";
                case (short)RepAgncyFieldNumbers.StreetSuffix:
                    return "StreetSuffix";
                case (short)RepAgncyFieldNumbers.StreetApt:
                    return "StreetApt";
                case (short)RepAgncyFieldNumbers.City:
                    return "City";
                case (short)RepAgncyFieldNumbers.State:
                    return "State";
                case (short)RepAgncyFieldNumbers.Zip:
                    return "Zip";
                case (short)RepAgncyFieldNumbers.Jur:
                    return "Jur";
                case (short)RepAgncyFieldNumbers.County:
                    return "County";
                case (short)RepAgncyFieldNumbers.ContactFirstName:
                    return "ContactFirstName";
                case (short)RepAgncyFieldNumbers.ContactLastName:
                    return "ContactLastName";
                case (short)RepAgncyFieldNumbers.ContactMidName:
                    return "ContactMidName";
                case (short)RepAgncyFieldNumbers.ContactTitle:
                    return "ContactTitle";
                case (short)RepAgncyFieldNumbers.ChiefFirstName:
                    return "ChiefFirstName";
                case (short)RepAgncyFieldNumbers.ChiefLastName:
                    return "ChiefLastName";
                case (short)RepAgncyFieldNumbers.ChiefMidName:
                    return "ChiefMidName";
                case (short)RepAgncyFieldNumbers.ChiefEmail:
                    return "ChiefEmail";
                case (short)RepAgncyFieldNumbers.ChiefTitle:
                    return "ChiefTitle";
                case (short)RepAgncyFieldNumbers.SoftwareVendor:
                    return "SoftwareVendor";
                case (short)RepAgncyFieldNumbers.WebAddress:
                    return "WebAddress";
                case (short)RepAgncyFieldNumbers.TelephoneNum:
                    return "TelephoneNum";
                case (short)RepAgncyFieldNumbers.TelephoneExt:
                    return "TelephoneExt";
                case (short)RepAgncyFieldNumbers.FaxNumber:
                    return "FaxNumber";
                case (short)RepAgncyFieldNumbers.EmailAddress:
                    return "EmailAddress";
                case (short)RepAgncyFieldNumbers.ActiveYN:
                    return "ActiveYN";
                case (short)RepAgncyFieldNumbers.ActivityDate:
                    return "ActivityDate";
                case (short)RepAgncyFieldNumbers.Population:
                    return "Population";
                case (short)RepAgncyFieldNumbers.UsePaperUCRYN:
                    return "UsePaperUCRYN";
                case (short)RepAgncyFieldNumbers.AccreditedYN:
                    return "AccreditedYN";
                case (short)RepAgncyFieldNumbers.Comments:
                    return "Comments";
                case (short)RepAgncyFieldNumbers.AlternateORI:
                    return "AlternateORI";
                case (short)RepAgncyFieldNumbers.StreetPreDir:
                    return "StreetPreDir";
                case (short)RepAgncyFieldNumbers.StreetPostDir:
                    return "StreetPostDir";
                case (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN:
                    return "SubmitsCargoTheftYN";
                case (short)RepAgncyFieldNumbers.Filler:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverses tFieldName by exact, case-sensitive match on the property name. Any other
        /// string, including null, falls to the default and yields -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ORINumber":
                    return (short)RepAgncyFieldNumbers.ORINumber;
                case "AgencyName":
                    return (short)RepAgncyFieldNumbers.AgencyName;
                case "StreetNum":
                    return (short)RepAgncyFieldNumbers.StreetNum;
                case "StreetName":
                    return (short)RepAgncyFieldNumbers.StreetName;
                case "StreetSuffix":
                    return (short)RepAgncyFieldNumbers.StreetSuffix;
                case "StreetApt":
                    return (short)RepAgncyFieldNumbers.StreetApt;
                case "City":
                    return (short)RepAgncyFieldNumbers.City;
                case "State":
                    return (short)RepAgncyFieldNumbers.State;
                case "Zip":
                    return (short)RepAgncyFieldNumbers.Zip;
                case "Jur":
                    return (short)RepAgncyFieldNumbers.Jur;
                case "County":
                    return (short)RepAgncyFieldNumbers.County;
                case "ContactFirstName":
                    return (short)RepAgncyFieldNumbers.ContactFirstName;
                case "ContactLastName":
                    return (short)RepAgncyFieldNumbers.ContactLastName;
                case "ContactMidName":
                    return (short)RepAgncyFieldNumbers.ContactMidName;
                case "ContactTitle":
                    return (short)RepAgncyFieldNumbers.ContactTitle;
                case "ChiefFirstName":
                    return (short)RepAgncyFieldNumbers.ChiefFirstName;
                case "ChiefLastName":
                    return (short)RepAgncyFieldNumbers.ChiefLastName;
                case "ChiefMidName":
                    return (short)RepAgncyFieldNumbers.ChiefMidName;
                case "ChiefEmail":
                    return (short)RepAgncyFieldNumbers.ChiefEmail;
                case "ChiefTitle":
                    return (short)RepAgncyFieldNumbers.ChiefTitle;
                case "SoftwareVendor":
                    return (short)RepAgncyFieldNumbers.SoftwareVendor;
                case "WebAddress":
                    return (short)RepAgncyFieldNumbers.WebAddress;
                case "TelephoneNum":
                    return (short)RepAgncyFieldNumbers.TelephoneNum;
                case "TelephoneExt":
                    return (short)RepAgncyFieldNumbers.TelephoneExt;
                case "FaxNumber":
                    return (short)RepAgncyFieldNumbers.FaxNumber;
                case "EmailAddress":
                    return (short)RepAgncyFieldNumbers.EmailAddress;
                case "ActiveYN":
                    return (short)RepAgncyFieldNumbers.ActiveYN;
                case "ActivityDate":
                    return (short)RepAgncyFieldNumbers.ActivityDate;
                case "Population":
                    return (short)RepAgncyFieldNumbers.Population;
                case "UsePaperUCRYN":
                    return (short)RepAgncyFieldNumbers.UsePaperUCRYN;
                case "AccreditedYN":
                    return (short)RepAgncyFieldNumbers.AccreditedYN;
                case "Comments":
                    return (short)RepAgncyFieldNumbers.Comments;
                case "AlternateORI":
                    return (short)RepAgncyFieldNumbers.AlternateORI;
                case "StreetPreDir":
                    return (short)RepAgncyFieldNumbers.StreetPreDir;
                case "StreetPostDir":
                    return (short)RepAgncyFieldNumbers.StreetPostDir;
                case "SubmitsCargoTheftYN":
                    return (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN;
                case "Filler":
                    return (short)RepAgncyFieldNumbers.Filler;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns a field's zero-based offset within the record text. Each offset is the previous
        /// offset plus the previous field's width: AgencyName sits at 9 = 0 + 9, and StreetNum at
        /// 69 = 9 + 60. An unknown number returns 0, the same as ORINumber, so the result alone
        /// cannot tell the two apart. tRecBuffer derives positions by walking the fields in order
        /// rather than by reading these offsets.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)RepAgncyFieldNumbers.ORINumber:
                    return 0;
                case (short)RepAgncyFieldNumbers.AgencyName:
                    return 9;
                case (short)RepAgncyFieldNumbers.StreetNum:
                    return 69;
                case (short)RepAgncyFieldNumbers.StreetName:
                    return 75;
                case (short)RepAgncyFieldNumbers.StreetSuffix:
                    return 100;
                case (short)RepAgncyFieldNumbers.StreetApt:
                    return 104;
                case (short)RepAgncyFieldNumbers.City:
                    return 109;
                case (short)RepAgncyFieldNumbers.State:
                    return 134;
                case (short)RepAgncyFieldNumbers.Zip:
                    return 136;
                case (short)RepAgncyFieldNumbers.Jur:
                    return 146;
                case (short)RepAgncyFieldNumbers.County:
                    return 149;
                case (short)RepAgncyFieldNumbers.ContactFirstName:
                    return 179;
                case (short)RepAgncyFieldNumbers.ContactLastName:
                    return 193;
                case (short)RepAgncyFieldNumbers.ContactMidName:
                    return 213;
                case (short)RepAgncyFieldNumbers.ContactTitle:
                    return 228;
                case (short)RepAgncyFieldNumbers.ChiefFirstName:
                    return 253;
                case (short)RepAgncyFieldNumbers.ChiefLastName:
                    return 267;
                case (short)RepAgncyFieldNumbers.ChiefMidName:
                    return 287;
                case (short)RepAgncyFieldNumbers.ChiefEmail:
                    return 302;
                case (short)RepAgncyFieldNumbers.ChiefTitle:
                    return 377;
                case (short)RepAgncyFieldNumbers.SoftwareVendor:
                    return 402;
                case (short)RepAgncyFieldNumbers.WebAddress:
                    return 406;
                case (short)RepAgncyFieldNumbers.TelephoneNum:
                    return 466;
                case (short)RepAgncyFieldNumbers.TelephoneExt:
                    return 480;
                case (short)RepAgncyFieldNumbers.FaxNumber:
                    return 484;
                case (short)RepAgncyFieldNumbers.EmailAddress:
                    return 498;
                case (short)RepAgncyFieldNumbers.ActiveYN:
                    return 573;
                case (short)RepAgncyFieldNumbers.ActivityDate:
                    return 574;
                case (short)RepAgncyFieldNumbers.Population:
                    return 582;
                case (short)RepAgncyFieldNumbers.UsePaperUCRYN:
                    return 589;
                case (short)RepAgncyFieldNumbers.AccreditedYN:
                    return 590;
                case (short)RepAgncyFieldNumbers.Comments:
                    return 591;
                case (short)RepAgncyFieldNumbers.AlternateORI:
                    return 641;
                case (short)RepAgncyFieldNumbers.StreetPreDir:
                    return 650;
                case (short)RepAgncyFieldNumbers.StreetPostDir:
                    return 652;
                case (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN:
                    return 654;
                case (short)RepAgncyFieldNumbers.Filler:
                    return 655;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns each field's width in characters. The widths sum to 807, which is tFixedRecLen.
        /// Each property setter repeats its width in its own checks, so changing a width means
        /// changing it in both places and moving every later start position. An unknown number
        /// returns 0, and GetField treats a width of 0 as "the rest of the record".
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)RepAgncyFieldNumbers.ORINumber:
                    return 9;
                case (short)RepAgncyFieldNumbers.AgencyName:
                    return 60;
                case (short)RepAgncyFieldNumbers.StreetNum:
                    return 6;
                case (short)RepAgncyFieldNumbers.StreetName:
                    return 25;
                case (short)RepAgncyFieldNumbers.StreetSuffix:
                    return 4;
                case (short)RepAgncyFieldNumbers.StreetApt:
                    return 5;
                case (short)RepAgncyFieldNumbers.City:
                    return 25;
                case (short)RepAgncyFieldNumbers.State:
                    return 2;
                case (short)RepAgncyFieldNumbers.Zip:
                    return 10;
                case (short)RepAgncyFieldNumbers.Jur:
                    return 3;
                case (short)RepAgncyFieldNumbers.County:
                    return 30;
                case (short)RepAgncyFieldNumbers.ContactFirstName:
                    return 14;
                case (short)RepAgncyFieldNumbers.ContactLastName:
                    return 20;
                case (short)RepAgncyFieldNumbers.ContactMidName:
                    return 15;
                case (short)RepAgncyFieldNumbers.ContactTitle:
                    return 25;
                case (short)RepAgncyFieldNumbers.ChiefFirstName:
                    return 14;
                case (short)RepAgncyFieldNumbers.ChiefLastName:
                    return 20;
                case (short)RepAgncyFieldNumbers.ChiefMidName:
                    return 15;
                case (short)RepAgncyFieldNumbers.ChiefEmail:
                    return 75;
                case (short)RepAgncyFieldNumbers.ChiefTitle:
                    return 25;
                case (short)RepAgncyFieldNumbers.SoftwareVendor:
                    return 4;
                case (short)RepAgncyFieldNumbers.WebAddress:
                    return 60;
                case (short)RepAgncyFieldNumbers.TelephoneNum:
                    return 14;
                case (short)RepAgncyFieldNumbers.TelephoneExt:
                    return 4;
                case (short)RepAgncyFieldNumbers.FaxNumber:
                    return 14;
                case (short)RepAgncyFieldNumbers.EmailAddress:
                    return 75;
                case (short)RepAgncyFieldNumbers.ActiveYN:
                    return 1;
                case (short)RepAgncyFieldNumbers.ActivityDate:
                    return 8;
                case (short)RepAgncyFieldNumbers.Population:
                    return 7;
                case (short)RepAgncyFieldNumbers.UsePaperUCRYN:
                    return 1;
                case (short)RepAgncyFieldNumbers.AccreditedYN:
                    return 1;
                case (short)RepAgncyFieldNumbers.Comments:
                    return 50;
                case (short)RepAgncyFieldNumbers.AlternateORI:
                    return 9;
                case (short)RepAgncyFieldNumbers.StreetPreDir:
                    return 2;
                case (short)RepAgncyFieldNumbers.StreetPostDir:
                    return 2;
                case (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN:
                    return 1;
                case (short)RepAgncyFieldNumbers.Filler:
                    return 152;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value for a field number, or an empty string for an unknown number.
        /// The value has full width unless AutoTrimFields was on when it was set or it was never
        /// assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)RepAgncyFieldNumbers.ORINumber:
                    return ORINumber;
                case (short)RepAgncyFieldNumbers.AgencyName:
                    return AgencyName;
                case (short)RepAgncyFieldNumbers.StreetNum:
                    return StreetNum;
                case (short)RepAgncyFieldNumbers.StreetName:
                    return StreetName;
                case (short)RepAgncyFieldNumbers.StreetSuffix:
                    return StreetSuffix;
                case (short)RepAgncyFieldNumbers.StreetApt:
                    return StreetApt;
                case (short)RepAgncyFieldNumbers.City:
                    return City;
                case (short)RepAgncyFieldNumbers.State:
                    return State;
                case (short)RepAgncyFieldNumbers.Zip:
                    return Zip;
                case (short)RepAgncyFieldNumbers.Jur:
                    return Jur;
                case (short)RepAgncyFieldNumbers.County:
                    return County;
                case (short)RepAgncyFieldNumbers.ContactFirstName:
                    return ContactFirstName;
                case (short)RepAgncyFieldNumbers.ContactLastName:
                    return ContactLastName;
                case (short)RepAgncyFieldNumbers.ContactMidName:
                    return ContactMidName;
                case (short)RepAgncyFieldNumbers.ContactTitle:
                    return ContactTitle;
                case (short)RepAgncyFieldNumbers.ChiefFirstName:
                    return ChiefFirstName;
                case (short)RepAgncyFieldNumbers.ChiefLastName:
                    return ChiefLastName;
                case (short)RepAgncyFieldNumbers.ChiefMidName:
                    return ChiefMidName;
                case (short)RepAgncyFieldNumbers.ChiefEmail:
                    return ChiefEmail;
                case (short)RepAgncyFieldNumbers.ChiefTitle:
                    return ChiefTitle;
                case (short)RepAgncyFieldNumbers.SoftwareVendor:
                    return SoftwareVendor;
                case (short)RepAgncyFieldNumbers.WebAddress:
                    return WebAddress;
                case (short)RepAgncyFieldNumbers.TelephoneNum:
                    return TelephoneNum;
                case (short)RepAgncyFieldNumbers.TelephoneExt:
                    return TelephoneExt;
                case (short)RepAgncyFieldNumbers.FaxNumber:
                    return FaxNumber;
                case (short)RepAgncyFieldNumbers.EmailAddress:
                    return EmailAddress;
                case (short)RepAgncyFieldNumbers.ActiveYN:
                    return ActiveYN;
                case (short)RepAgncyFieldNumbers.ActivityDate:
                    return ActivityDate;
                case (short)RepAgncyFieldNumbers.Population:
                    return Population;
                case (short)RepAgncyFieldNumbers.UsePaperUCRYN:
                    return UsePaperUCRYN;
                case (short)RepAgncyFieldNumbers.AccreditedYN:
                    return AccreditedYN;
                case (short)RepAgncyFieldNumbers.Comments:
                    return Comments;
                case (short)RepAgncyFieldNumbers.AlternateORI:
                    return AlternateORI;
                case (short)RepAgncyFieldNumbers.StreetPreDir:
                    return StreetPreDir;
                case (short)RepAgncyFieldNumbers.StreetPostDir:
                    return StreetPostDir;
                case (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN:
                    return SubmitsCargoTheftYN;
                case (short)RepAgncyFieldNumbers.Filler:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes a value through the matching property setter, so it is capped and padded or
        /// trimmed exactly like a direct assignment. An unknown number is ignored. A null value
        /// throws inside the setter, because each setter reads value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case (short)RepAgncyFieldNumbers.ORINumber:
                    ORINumber = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.AgencyName:
                    AgencyName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetNum:
                    StreetNum = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetName:
                    StreetName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetSuffix:
                    StreetSuffix = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetApt:
                    StreetApt = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.City:
                    City = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.State:
                    State = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.Zip:
                    Zip = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.Jur:
                    Jur = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.County:
                    County = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ContactFirstName:
                    ContactFirstName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ContactLastName:
                    ContactLastName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ContactMidName:
                    ContactMidName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ContactTitle:
                    ContactTitle = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ChiefFirstName:
                    ChiefFirstName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ChiefLastName:
                    ChiefLastName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ChiefMidName:
                    ChiefMidName = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ChiefEmail:
                    ChiefEmail = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ChiefTitle:
                    ChiefTitle = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.SoftwareVendor:
                    SoftwareVendor = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.WebAddress:
                    WebAddress = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.TelephoneNum:
                    TelephoneNum = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.TelephoneExt:
                    TelephoneExt = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.FaxNumber:
                    FaxNumber = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.EmailAddress:
                    EmailAddress = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ActiveYN:
                    ActiveYN = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.ActivityDate:
                    ActivityDate = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.Population:
                    Population = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.UsePaperUCRYN:
                    UsePaperUCRYN = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.AccreditedYN:
                    AccreditedYN = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.Comments:
                    Comments = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.AlternateORI:
                    AlternateORI = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetPreDir:
                    StreetPreDir = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.StreetPostDir:
                    StreetPostDir = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.SubmitsCargoTheftYN:
                    SubmitsCargoTheftYN = fieldValue;
                    break;
                case (short)RepAgncyFieldNumbers.Filler:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to every field number from 0 to 36. Through the setters, each
        /// field ends as blanks of its full width, or as an empty string when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer text and assigning that text to this
        /// object's tRecBuffer. The copied values are therefore reformatted under this object's
        /// AutoTrimFields setting, not the source's. A null source, a type mismatch or any
        /// exception clears this record instead of throwing.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // `is object` is false only for null.
                if (sourceRecObj is object) // object variable assigned?
                {
                    // Compares simple type names only. An instance of a derived class has a
                    // different name and is rejected, while an unrelated type with the same simple
                    // name passes this check and depends on the catch below if the property read
                    // fails.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) // assigned object, same type?
                    {
                        // Reads the source's tRecBuffer by reflection through this type's property
                        // definition. The source's getter rebuilds its own text, which overwrites
                        // its build scratch field as a side effect.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)) ;
                    }
                    else // assigned object, different type
                    {
                        // Assigning an empty string makes the first GetField fail and every later
                        // one return empty, so all fields end blank or padded blanks.
                        tRecBuffer = string.Empty;
                    }
                }
                else // object variable not assigned properly
                {
                    tRecBuffer = string.Empty;
                }
            }

            catch (Exception) // anything went wrong
            {
                // Any exception leaves this record cleared rather than propagating to the caller.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Record Structure Support
        /// <summary>
        /// Formats a value that already fits its field. In trim mode it trims both ends; otherwise
        /// it pads on the right to exactly fieldLength. For width 5, "AB" becomes "AB   " when
        /// padding and stays "AB" when trimming. Setters call this only when value.Length is at
        /// most fieldLength, so padding never produces a longer string.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the AddToRecord calls; otherwise text from the previous build would be
        /// carried into the new one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends a field padded on the right to at least fieldLength; a longer value is never
        /// cut. A length of zero or below appends the text unchanged, and tRecBuffer passes -1
        /// because it pads each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Starts a split at the first character. The cursor is one-based, so GetField subtracts
        /// one before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// below returns everything left and ends the split. Once the cursor is -1, every call
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string s = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field cut short by the end of the text is dropped whole, not kept in
                        // part. For an 80-character record, StreetName asks for 25 characters at
                        // offset 75, Substring throws, and that field and every later one come
                        // back empty.
                        s = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Marks the split finished once the cursor passes the last character. For
                        // a 100-character record, StreetName reads offsets 75 to 99, the cursor
                        // moves to 101 and becomes -1, so the remaining fields read as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        s = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record that is too short, or null record text, lands here. The cursor is
                // stopped so later fields read as empty instead of throwing.
                _nextStartField = -1;
                return string.Empty;
            }

            return s;
        }

        /// <summary>
        /// Returns the built text padded with spaces to at least smallestLength. Longer text is
        /// returned whole, not cut. The Substring after PadRight keeps exactly smallestLength
        /// characters, which is the padded length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string rc = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    rc = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rc = _recordToBuild;
                }
            }
            else
            {
                rc = _recordToBuild;
            }

            return rc;
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }



        /// <summary>
        /// Text form of the whole record: the getter joins the fields and the setter splits text
        /// back into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string rc = string.Empty;
                PrepAddToRecord();
                // Fields are joined in field-number order, so the numbering, not
                // tFieldStartPosition, fixes where each field lands in the text.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps fixed positions even when AutoTrimFields stored a
                        // trimmed value: a trimmed City of "AB" is written as "AB" followed by 23
                        // spaces. AddToRecord receives -1, so it appends the padded text
                        // unchanged.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads a build shorter than 807 characters out to that length; a longer build is
                // returned as is.
                rc = GetRecord(tFixedRecLen);
                return rc;
            }

            set
            {
                // Splitting sets every field in order through its property setter, so the
                // AutoTrimFields mode at assignment time decides whether values are kept padded or
                // trimmed. Text beyond the 807th character is never read. A short record leaves
                // the trailing fields empty, and a null value clears all fields.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A successful read returns exactly the field width, so the setter never
                        // has to truncate it.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Record Field Definitions
        /// <summary>
        /// Every property from here on follows one pattern with its own width, which must match
        /// tFieldLength. A value longer than 9 characters is cut to its first 9. That cut path
        /// skips GetAutoTrimmedField, so in trim mode a long value keeps any blanks inside its
        /// first 9 characters. A value that fits is padded or trimmed. A null value throws on the
        /// Length read.
        /// </summary>
        public string ORINumber
        {
            get { return _oRINumber; }
            set
            {
                if (value.Length > 9)
                    _oRINumber = value.Substring(0, 9);
                else
                    _oRINumber = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// 60 characters at offset 9. A 75-character name is stored as its first 60 characters, and
        /// the last 15 are lost without any error.
        /// </summary>
        public string AgencyName
        {
            get { return _agencyName; }
            set
            {
                if (value.Length > 60)
                    _agencyName = value.Substring(0, 60);
                else
                    _agencyName = GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// 6 characters at offset 69. A value of exactly 6 characters goes through
        /// GetAutoTrimmedField, where padding adds nothing but trimming may still shorten it.
        /// </summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        public string StreetSuffix
        {
            get { return _streetSuffix; }
            set
            {
                if (value.Length > 4)
                    _streetSuffix = value.Substring(0, 4);
                else
                    _streetSuffix = GetAutoTrimmedField(value, 4);
            }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                    _city = value.Substring(0, 25);
                else
                    _city = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// 2 characters at offset 134. In padding mode, a one-character value is stored with one
        /// trailing space.
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// 10 characters at offset 136. In padding mode, a 9-character value gains one trailing
        /// space.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                    _zip = value.Substring(0, 10);
                else
                    _zip = GetAutoTrimmedField(value, 10);
            }
        }

        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// 30 characters at offset 149, ending where ContactFirstName starts at 179.
        /// </summary>
        public string County
        {
            get { return _county; }
            set
            {
                if (value.Length > 30)
                    _county = value.Substring(0, 30);
                else
                    _county = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// 14 characters at offset 179. The three contact name fields take widths 14, 20 and 15.
        /// </summary>
        public string ContactFirstName
        {
            get { return _contactFirstName; }
            set
            {
                if (value.Length > 14)
                    _contactFirstName = value.Substring(0, 14);
                else
                    _contactFirstName = GetAutoTrimmedField(value, 14);
            }
        }

        public string ContactLastName
        {
            get { return _contactLastName; }
            set
            {
                if (value.Length > 20)
                    _contactLastName = value.Substring(0, 20);
                else
                    _contactLastName = GetAutoTrimmedField(value, 20);
            }
        }

        public string ContactMidName
        {
            get { return _contactMidName; }
            set
            {
                if (value.Length > 15)
                    _contactMidName = value.Substring(0, 15);
                else
                    _contactMidName = GetAutoTrimmedField(value, 15);
            }
        }

        public string ContactTitle
        {
            get { return _contactTitle; }
            set
            {
                if (value.Length > 25)
                    _contactTitle = value.Substring(0, 25);
                else
                    _contactTitle = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// 14 characters at offset 253. The chief name fields repeat the contact widths of 14, 20
        /// and 15.
        /// </summary>
        public string ChiefFirstName
        {
            get { return _chiefFirstName; }
            set
            {
                if (value.Length > 14)
                    _chiefFirstName = value.Substring(0, 14);
                else
                    _chiefFirstName = GetAutoTrimmedField(value, 14);
            }
        }

        public string ChiefLastName
        {
            get { return _chiefLastName; }
            set
            {
                if (value.Length > 20)
                    _chiefLastName = value.Substring(0, 20);
                else
                    _chiefLastName = GetAutoTrimmedField(value, 20);
            }
        }

        public string ChiefMidName
        {
            get { return _chiefMidName; }
            set
            {
                if (value.Length > 15)
                    _chiefMidName = value.Substring(0, 15);
                else
                    _chiefMidName = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// 75 characters at offset 302. EmailAddress has the same width; only Filler is wider.
        /// </summary>
        public string ChiefEmail
        {
            get { return _chiefEmail; }
            set
            {
                if (value.Length > 75)
                    _chiefEmail = value.Substring(0, 75);
                else
                    _chiefEmail = GetAutoTrimmedField(value, 75);
            }
        }

        public string ChiefTitle
        {
            get { return _chiefTitle; }
            set
            {
                if (value.Length > 25)
                    _chiefTitle = value.Substring(0, 25);
                else
                    _chiefTitle = GetAutoTrimmedField(value, 25);
            }
        }

        public string SoftwareVendor
        {
            get { return _softwareVendor; }
            set
            {
                if (value.Length > 4)
                    _softwareVendor = value.Substring(0, 4);
                else
                    _softwareVendor = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// 60 characters at offset 406, the same width as AgencyName.
        /// </summary>
        public string WebAddress
        {
            get { return _webAddress; }
            set
            {
                if (value.Length > 60)
                    _webAddress = value.Substring(0, 60);
                else
                    _webAddress = GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// 14 characters at offset 466. FaxNumber has the same width, and the 4-character
        /// TelephoneExt sits between them.
        /// </summary>
        public string TelephoneNum
        {
            get { return _telephoneNum; }
            set
            {
                if (value.Length > 14)
                    _telephoneNum = value.Substring(0, 14);
                else
                    _telephoneNum = GetAutoTrimmedField(value, 14);
            }
        }

        public string TelephoneExt
        {
            get { return _telephoneExt; }
            set
            {
                if (value.Length > 4)
                    _telephoneExt = value.Substring(0, 4);
                else
                    _telephoneExt = GetAutoTrimmedField(value, 4);
            }
        }

        public string FaxNumber
        {
            get { return _faxNumber; }
            set
            {
                if (value.Length > 14)
                    _faxNumber = value.Substring(0, 14);
                else
                    _faxNumber = GetAutoTrimmedField(value, 14);
            }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (value.Length > 75)
                    _emailAddress = value.Substring(0, 75);
                else
                    _emailAddress = GetAutoTrimmedField(value, 75);
            }
        }

        /// <summary>
        /// 1 character at offset 573. A longer value keeps only its first character. An empty value
        /// becomes a single space in padding mode and stays empty in trim mode.
        /// </summary>
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                    _activeYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// 8 characters at offset 574. Nothing here checks the content; any 8 characters are
        /// accepted.
        /// </summary>
        public string ActivityDate
        {
            get { return _activityDate; }
            set
            {
                if (value.Length > 8)
                    _activityDate = value.Substring(0, 8);
                else
                    _activityDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// 7 characters at offset 582, stored as text. Nothing here checks that it is numeric.
        /// </summary>
        public string Population
        {
            get { return _population; }
            set
            {
                if (value.Length > 7)
                    _population = value.Substring(0, 7);
                else
                    _population = GetAutoTrimmedField(value, 7);
            }
        }

        public string UsePaperUCRYN
        {
            get { return _usePaperUCRYN; }
            set
            {
                if (value.Length > 1)
                    _usePaperUCRYN = value.Substring(0, 1);
                else
                    _usePaperUCRYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string AccreditedYN
        {
            get { return _accreditedYN; }
            set
            {
                if (value.Length > 1)
                    _accreditedYN = value.Substring(0, 1);
                else
                    _accreditedYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// 50 characters at offset 591. Longer text is cut to 50 without any error.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (value.Length > 50)
                    _comments = value.Substring(0, 50);
                else
                    _comments = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// 9 characters at offset 641, the same width and cut rule as ORINumber.
        /// </summary>
        public string AlternateORI
        {
            get { return _alternateORI; }
            set
            {
                if (value.Length > 9)
                    _alternateORI = value.Substring(0, 9);
                else
                    _alternateORI = GetAutoTrimmedField(value, 9);
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                    _streetPostDir = value.Substring(0, 2);
                else
                    _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// 1 character at offset 654, the last field before Filler.
        /// </summary>
        public string SubmitsCargoTheftYN
        {
            get { return _submitsCargoTheftYN; }
            set
            {
                if (value.Length > 1)
                    _submitsCargoTheftYN = value.Substring(0, 1);
                else
                    _submitsCargoTheftYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Last field: 152 characters at offset 655, ending at 807, which is tFixedRecLen. Split
        /// text that stops before 807 characters drops this field whole, as GetField shows.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 152)
                    _filler = value.Substring(0, 152);
                else
                    _filler = GetAutoTrimmedField(value, 152);
            }
        }

        #endregion
    }
}
