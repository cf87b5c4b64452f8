/*
 * Converts between a 513-character fixed-width record and 71 text fields, numbered 0 to 70, each
 * exposed as its own string property. The tRecBuffer getter walks the field numbers in order, pads
 * each value to its width from tFieldLength and joins them. Its setter slices an incoming string
 * at the same widths and hands each slice to the matching property through tSetFieldValue. Each
 * property setter cuts a value longer than its width and otherwise trims or right-pads it
 * according to AutoTrimFields, so a stored value never exceeds its width. Building and splitting
 * keep private cursor state, so each runs from its Prep call to its end before the other starts.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record's field values plus the scratch state used while building or
    /// splitting tRecBuffer; IDisposable here only flips a flag, since the class holds nothing but
    /// strings.
    /// </summary>
    [Serializable()]
    public class AControlString : IDisposable, IZalveroCommonObject
    {
        #region Private Member Variables
        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        private bool _disposed = false;
        // If true, all fields will be trimmed when get RecBuffer
        private bool _autoTrimFields = false;

        /// <summary>
        /// Flag indicating if the tRecBuffer property should remove whitespace
        ///   from the string fields in the record.
        /// To enable this flag, you can pass in {AutoTrimFields = true} to any
        ///   instantiation of the parent class to get the trimmed values.
        /// When disabled, each field is padded on the right to the field length
        ///   specifications.
        /// REMARKS: Leave this flag off to keep the legacy behavior, where the
        ///   fields remain padded on the right to their max length.
        /// </summary>
        public bool AutoTrimFields
        {
            get { 
                return _autoTrimFields;
            }
            set {
                // The flag is stored before the round trip on the next line because that round
                // trip passes every field back through its property setter, and those setters read
                // this flag. For example, turning it on while DeptName holds "ABC" plus 57 spaces
                // rebuilds the 513-character buffer, slices the 60-character DeptName chunk and
                // stores "ABC"; turning it off pads values back out. Reading tRecBuffer still pads
                // every field to width either way.
                _autoTrimFields = value;
                // Calling tRecBuffer get method will now start to trim the strings
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Total record width, equal to the sum of all 71 widths in tFieldLength: the last field,
        /// Filler, starts at 488 with width 25 and so ends at 513. GetRecord pads a shorter build
        /// up to this length.
        /// </summary>
        private short _fixedRecordLength = 513;
        /// <summary>
        /// Number of fields; every lookup switch uses the numbers 0 to 70, and tClearRec and both
        /// tRecBuffer loops run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 71;
    	/// <summary>
    	/// Backing values for the 71 fields, in field-number order. Each starts empty and is
    	/// replaced only through its property setter, which keeps it no longer than the field
    	/// width. Because the getter pads each field to its width, a fresh instance builds a buffer
    	/// of 513 spaces.
    	/// </summary>
    	private string _deptName = string.Empty;
    	private string _deptAddress1 = string.Empty;
    	private string _deptAddress2 = string.Empty;
    	private string _deptCity = string.Empty;
    	private string _deptState = string.Empty;
    	private string _deptZip = string.Empty;
    	private string _deptCounty = string.Empty;
    	private string _deptPOBox = string.Empty;
    	private string _billSignLines = string.Empty;
    	private string _payDecimals234 = string.Empty;
    	private string _payIncTownID = string.Empty;
    	private string _secOnYN = string.Empty;
    	private string _defaultAdminLedger = string.Empty;
    	private string _defaultDetailLedger = string.Empty;
    	private string _defaultAreaCode = string.Empty;
    	private string _defaultExchange = string.Empty;
    	private string _invIncFeeBreakdown = string.Empty;
    	private string _invIncID = string.Empty;
    	private string _invIncWorkDesc = string.Empty;
    	private string _lANYN = string.Empty;
    	private string _zalveRoRegString = string.Empty;
    	private string _billLetterheadYN = string.Empty;
    	private string _invIncFeeSalary = string.Empty;
    	private string _payIncPaycodes = string.Empty;
    	private string _payIncHours = string.Empty;
    	private string _payIncRates = string.Empty;
    	private string _payIncWorkStatus = string.Empty;
    	private string _payIncSSN = string.Empty;
    	private string _payIncDOB = string.Empty;
    	private string _payIncDiffInGross = string.Empty;
    	private string _payIncMaritalStat = string.Empty;
    	private string _payIncDependants = string.Empty;
    	private string _payIncRank = string.Empty;
    	private string _payIncBaseRate = string.Empty;
    	private string _payIncPersonnelID = string.Empty;
    	private string _lastDateInvBilled = string.Empty;
    	private string _payLetterheadYN = string.Empty;
    	private string _payLetterLines = string.Empty;
    	private string _paySignLines = string.Empty;
    	private string _expLetterheadYN = string.Empty;
    	private string _expLetterLines = string.Empty;
    	private string _expSignLines = string.Empty;
    	private string _defaultMiscLedger = string.Empty;
    	private string _currentBudgetFrom = string.Empty;
    	private string _currentBudgetTo = string.Empty;
    	private string _headingPitch = string.Empty;
    	private string _headingLines = string.Empty;
    	private string _bodyPitch = string.Empty;
    	private string _bodyHeadingLines = string.Empty;
    	private string _bodyFields = string.Empty;
    	private string _bodyFieldsLines = string.Empty;
    	private string _footerPitch = string.Empty;
    	private string _footerLines = string.Empty;
    	private string _sortVendorOrDate = string.Empty;
    	private string _pageBreakBWItems = string.Empty;
    	private string _imagingOption = string.Empty;
    	private string _useMailYN = string.Empty;
    	private string _payLineItem = string.Empty;
    	private string _useTrainingSubCategories = string.Empty;
    	private string _useDecCalcRate = string.Empty;
    	private string _useSecondMailLogonYN = string.Empty;
    	private string _outofTownSeperateYN = string.Empty;
    	private string _disaptchOTSeperateYN = string.Empty;
    	private string _defaultPayCode = string.Empty;
    	private string _upperCaption = string.Empty;
    	private string _invIncPayCode = string.Empty;
    	private string _sharedAssignments = string.Empty;
    	private string _agencyCode = string.Empty;
    	private string _maximumFileSize = string.Empty;
    	private string _fileSizeUnitType = string.Empty;
    	private string _filler = string.Empty;
	
        #endregion
        #region Constructors/Destructors
        /// <summary>
        /// Leaves every field empty and AutoTrimFields off; values arrive later through the
        /// properties, tSetFieldValue or the tRecBuffer setter.
        /// </summary>
        public AControlString()
        {
        }

        /// <summary>
        /// Marks the instance disposed and tells the garbage collector to skip finalization; there
        /// are no buffers or handles to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A repeated Dispose stops here with the flag already set.
            if (this._disposed == true)
            {
                return;
            }
            this._disposed = true;
        }
        #endregion
        #region misc AIS Functions
        /// <summary>
        /// Maps a field number to its property name with a switch; any number outside 0 to 70,
        /// negatives included, falls through to an empty string. The names are exactly the strings
        /// tFieldByName accepts, so tFieldByName(tFieldName(n)) returns n for each valid n, e.g. 20
        /// gives "ZALVERORegString" and back.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
    			case 0:
    				return "DeptName";
    			case 1:
    				return "DeptAddress1";
    			case 2:
    				return "DeptAddress2";
    			case 3:
    				return "DeptCity";
    			case 4:
    				return "DeptState";
    			case 5:
    				return "DeptZip";
    			case 6:
    				return "DeptCounty";
    			case 7:
    				return "DeptPOBox";
    			case 8:
    				return "BillSignLines";
    			case 9:
    				return "PayDecimals234";
    			case 10:
    				return "PayIncTownID";
    			case 11:
    				return "SecOnYN";
    			case 12:
    				return "DefaultAdminLedger";
    			case 13:
    				return "DefaultDetailLedger";
    			case 14:
    				return "DefaultAreaCode";
    			case 15:
    				return "DefaultExchange";
    			case 16:
    				return "InvIncFeeBreakdown";
    			case 17:
    				return "InvIncID";
    			case 18:
    				return "InvIncWorkDesc";
    			case 19:
    				return "LANYN";
    			case 20:
    				return "ZALVERORegString";
    			case 21:
    				return "BillLetterheadYN";
    			case 22:
    				return "InvIncFeeSalary";
    			case 23:
    				return "PayIncPaycodes";
    			case 24:
    				return "PayIncHours";
    			case 25:
    				return "PayIncRates";
    			case 26:
    				return "PayIncWorkStatus";
    			case 27:
    				return "PayIncSSN";
    			case 28:
    				return "PayIncDOB";
    			case 29:
    				return "PayIncDiffInGross";
    			case 30:
    				return "PayIncMaritalStat";
    			case 31:
    				return "PayIncDependants";
    			case 32:
    				return "PayIncRank";
    			case 33:
    				return "PayIncBaseRate";
    			case 34:
    				return "PayIncPersonnelID";
    			case 35:
    				return "LastDateInvBilled";
    			case 36:
    				return "PayLetterheadYN";
    			case 37:
    				return "PayLetterLines";
    			case 38:
    				return "PaySignLines";
    			case 39:
    				return "ExpLetterheadYN";
    			case 40:
    				return "ExpLetterLines";
    			case 41:
    				return "ExpSignLines";
    			case 42:
    				return "DefaultMiscLedger";
    			case 43:
    				return "CurrentBudgetFrom";
    			case 44:
    				return "CurrentBudgetTo";
    			case 45:
    				return "HeadingPitch";
    			case 46:
    				return "HeadingLines";
    			case 47:
    				return "BodyPitch";
    			case 48:
    				return "BodyHeadingLines";
    			case 49:
    				return "BodyFields";
    			case 50:
    				return "BodyFieldsLines";
    			case 51:
    				return "FooterPitch";
    			case 52:
    				return "FooterLines";
    			case 53:
    				return "SortVendorOrDate";
    			case 54:
    				return "PageBreakBWItems";
    			case 55:
    				return "ImagingOption";
    			case 56:
    				return "UseMailYN";
    			case 57:
    				return "PayLineItem";
    			case 58:
    				return "UseTrainingSubCategories";
    			case 59:
    				return "UseDecCalcRate";
    			case 60:
    				return "UseSecondMailLogonYN";
    			case 61:
    				return "OutofTownSeperateYN";
    			case 62:
    				return "DisaptchOTSeperateYN";
    			case 63:
    				return "DefaultPayCode";
    			case 64:
    				return "UpperCaption";
    			case 65:
    				return "InvIncPayCode";
    			case 66:
    				return "SharedAssignments";
    			case 67:
    				return "AgencyCode";
    			case 68:
    				return "MaximumFileSize";
    			case 69:
    				return "FileSizeUnitType";
    			case 70:
    				return "Filler";
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse lookup from an exact, case-sensitive property name to its field number. An
        /// unknown name, or null, matches no case and yields -1. Passing that -1 on gives 0 from
        /// tFieldLength and tFieldStartPosition and leaves tSetFieldValue doing nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
    			case "DeptName":
    				return 0;
    			case "DeptAddress1":
    				return 1;
    			case "DeptAddress2":
    				return 2;
    			case "DeptCity":
    				return 3;
    			case "DeptState":
    				return 4;
    			case "DeptZip":
    				return 5;
    			case "DeptCounty":
    				return 6;
    			case "DeptPOBox":
    				return 7;
    			case "BillSignLines":
    				return 8;
    			case "PayDecimals234":
    				return 9;
    			case "PayIncTownID":
    				return 10;
    			case "SecOnYN":
    				return 11;
    			case "DefaultAdminLedger":
    				return 12;
    			case "DefaultDetailLedger":
    				return 13;
    			case "DefaultAreaCode":
    				return 14;
    			case "DefaultExchange":
    				return 15;
    			case "InvIncFeeBreakdown":
    				return 16;
    			case "InvIncID":
    				return 17;
    			case "InvIncWorkDesc":
    				return 18;
    			case "LANYN":
    				return 19;
    			case "ZALVERORegString":
    				return 20;
    			case "BillLetterheadYN":
    				return 21;
    			case "InvIncFeeSalary":
    				return 22;
    			case "PayIncPaycodes":
    				return 23;
    			case "PayIncHours":
    				return 24;
    			case "PayIncRates":
    				return 25;
    			case "PayIncWorkStatus":
    				return 26;
    			case "PayIncSSN":
    				return 27;
    			case "PayIncDOB":
    				return 28;
    			case "PayIncDiffInGross":
    				return 29;
    			case "PayIncMaritalStat":
    				return 30;
    			case "PayIncDependants":
    				return 31;
    			case "PayIncRank":
    				return 32;
    			case "PayIncBaseRate":
    				return 33;
    			case "PayIncPersonnelID":
    				return 34;
    			case "LastDateInvBilled":
    				return 35;
    			case "PayLetterheadYN":
    				return 36;
    			case "PayLetterLines":
    				return 37;
    			case "PaySignLines":
    				return 38;
    			case "ExpLetterheadYN":
    				return 39;
    			case "ExpLetterLines":
    				return 40;
    			case "ExpSignLines":
    				return 41;
    			case "DefaultMiscLedger":
    				return 42;
    			case "CurrentBudgetFrom":
    				return 43;
    			case "CurrentBudgetTo":
    				return 44;
    			case "HeadingPitch":
    				return 45;
    			case "HeadingLines":
    				return 46;
    			case "BodyPitch":
    				return 47;
    			case "BodyHeadingLines":
    				return 48;
    			case "BodyFields":
    				return 49;
    			case "BodyFieldsLines":
    				return 50;
    			case "FooterPitch":
    				return 51;
    			case "FooterLines":
    				return 52;
    			case "SortVendorOrDate":
    				return 53;
    			case "PageBreakBWItems":
    				return 54;
    			case "ImagingOption":
    				return 55;
    			case "UseMailYN":
    				return 56;
    			case "PayLineItem":
    				return 57;
    			case "UseTrainingSubCategories":
    				return 58;
    			case "UseDecCalcRate":
    				return 59;
    			case "UseSecondMailLogonYN":
    				return 60;
    			case "OutofTownSeperateYN":
    				return 61;
    			case "DisaptchOTSeperateYN":
    				return 62;
    			case "DefaultPayCode":
    				return 63;
    			case "UpperCaption":
    				return 64;
    			case "InvIncPayCode":
    				return 65;
    			case "SharedAssignments":
    				return 66;
    			case "AgencyCode":
    				return 67;
    			case "MaximumFileSize":
    				return 68;
    			case "FileSizeUnitType":
    				return 69;
    			case "Filler":
    				return 70;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based character offset of each field inside tRecBuffer. Each start is the previous
        /// start plus the previous width: DeptAddress1 at 60 follows the 60-wide DeptName at 0, and
        /// ZALVERORegString at 232 runs 61 wide up to BillLetterheadYN at 293. The tRecBuffer
        /// setter never reads these offsets and slices sequentially by width, so this table must
        /// stay in step with tFieldLength. Unknown numbers return 0, which is also DeptName's real
        /// start.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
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
    				return 178;
    			case 9:
    				return 179;
    			case 10:
    				return 180;
    			case 11:
    				return 181;
    			case 12:
    				return 182;
    			case 13:
    				return 202;
    			case 14:
    				return 222;
    			case 15:
    				return 225;
    			case 16:
    				return 228;
    			case 17:
    				return 229;
    			case 18:
    				return 230;
    			case 19:
    				return 231;
    			case 20:
    				return 232;
    			case 21:
    				return 293;
    			case 22:
    				return 294;
    			case 23:
    				return 295;
    			case 24:
    				return 296;
    			case 25:
    				return 297;
    			case 26:
    				return 298;
    			case 27:
    				return 299;
    			case 28:
    				return 300;
    			case 29:
    				return 301;
    			case 30:
    				return 302;
    			case 31:
    				return 303;
    			case 32:
    				return 304;
    			case 33:
    				return 305;
    			case 34:
    				return 306;
    			case 35:
    				return 307;
    			case 36:
    				return 315;
    			case 37:
    				return 316;
    			case 38:
    				return 320;
    			case 39:
    				return 322;
    			case 40:
    				return 323;
    			case 41:
    				return 327;
    			case 42:
    				return 329;
    			case 43:
    				return 349;
    			case 44:
    				return 359;
    			case 45:
    				return 369;
    			case 46:
    				return 371;
    			case 47:
    				return 373;
    			case 48:
    				return 375;
    			case 49:
    				return 377;
    			case 50:
    				return 379;
    			case 51:
    				return 381;
    			case 52:
    				return 383;
    			case 53:
    				return 385;
    			case 54:
    				return 386;
    			case 55:
    				return 387;
    			case 56:
    				return 388;
    			case 57:
    				return 389;
    			case 58:
    				return 390;
    			case 59:
    				return 391;
    			case 60:
    				return 392;
    			case 61:
    				return 393;
    			case 62:
    				return 394;
    			case 63:
    				return 395;
    			case 64:
    				return 399;
    			case 65:
    				return 479;
    			case 66:
    				return 480;
    			case 67:
    				return 481;
    			case 68:
    				return 484;
    			case 69:
    				return 487;
    			case 70:
    				return 488;
            }
            return 0;
        }

        /// <summary>
        /// Width in characters of each field. The tRecBuffer getter pads to these widths and the
        /// setter slices by them, while each property setter repeats its own width as a literal.
        /// Changing one width therefore also means changing that property, every later start in
        /// tFieldStartPosition and _fixedRecordLength. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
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
    				return 6;
    			case 8:
    				return 1;
    			case 9:
    				return 1;
    			case 10:
    				return 1;
    			case 11:
    				return 1;
    			case 12:
    				return 20;
    			case 13:
    				return 20;
    			case 14:
    				return 3;
    			case 15:
    				return 3;
    			case 16:
    				return 1;
    			case 17:
    				return 1;
    			case 18:
    				return 1;
    			case 19:
    				return 1;
    			case 20:
    				return 61;
    			case 21:
    				return 1;
    			case 22:
    				return 1;
    			case 23:
    				return 1;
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
    				return 1;
    			case 31:
    				return 1;
    			case 32:
    				return 1;
    			case 33:
    				return 1;
    			case 34:
    				return 1;
    			case 35:
    				return 8;
    			case 36:
    				return 1;
    			case 37:
    				return 4;
    			case 38:
    				return 2;
    			case 39:
    				return 1;
    			case 40:
    				return 4;
    			case 41:
    				return 2;
    			case 42:
    				return 20;
    			case 43:
    				return 10;
    			case 44:
    				return 10;
    			case 45:
    				return 2;
    			case 46:
    				return 2;
    			case 47:
    				return 2;
    			case 48:
    				return 2;
    			case 49:
    				return 2;
    			case 50:
    				return 2;
    			case 51:
    				return 2;
    			case 52:
    				return 2;
    			case 53:
    				return 1;
    			case 54:
    				return 1;
    			case 55:
    				return 1;
    			case 56:
    				return 1;
    			case 57:
    				return 1;
    			case 58:
    				return 1;
    			case 59:
    				return 1;
    			case 60:
    				return 1;
    			case 61:
    				return 1;
    			case 62:
    				return 1;
    			case 63:
    				return 4;
    			case 64:
    				return 80;
    			case 65:
    				return 1;
    			case 66:
    				return 1;
    			case 67:
    				return 3;
    			case 68:
    				return 3;
    			case 69:
    				return 1;
    			case 70:
    				return 25;
            }
            return 0;
        }

        /// <summary>
        /// Reads a field through its public property, so the result carries whatever padding or
        /// trimming was applied when the value was stored; unknown numbers give an empty string
        /// rather than an error.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
    			case 0:
    				return DeptName;
    			case 1:
    				return DeptAddress1;
    			case 2:
    				return DeptAddress2;
    			case 3:
    				return DeptCity;
    			case 4:
    				return DeptState;
    			case 5:
    				return DeptZip;
    			case 6:
    				return DeptCounty;
    			case 7:
    				return DeptPOBox;
    			case 8:
    				return BillSignLines;
    			case 9:
    				return PayDecimals234;
    			case 10:
    				return PayIncTownID;
    			case 11:
    				return SecOnYN;
    			case 12:
    				return DefaultAdminLedger;
    			case 13:
    				return DefaultDetailLedger;
    			case 14:
    				return DefaultAreaCode;
    			case 15:
    				return DefaultExchange;
    			case 16:
    				return InvIncFeeBreakdown;
    			case 17:
    				return InvIncID;
    			case 18:
    				return InvIncWorkDesc;
    			case 19:
    				return LANYN;
    			case 20:
    				return ZALVERORegString;
    			case 21:
    				return BillLetterheadYN;
    			case 22:
    				return InvIncFeeSalary;
    			case 23:
    				return PayIncPaycodes;
    			case 24:
    				return PayIncHours;
    			case 25:
    				return PayIncRates;
    			case 26:
    				return PayIncWorkStatus;
    			case 27:
    				return PayIncSSN;
    			case 28:
    				return PayIncDOB;
    			case 29:
    				return PayIncDiffInGross;
    			case 30:
    				return PayIncMaritalStat;
    			case 31:
    				return PayIncDependants;
    			case 32:
    				return PayIncRank;
    			case 33:
    				return PayIncBaseRate;
    			case 34:
    				return PayIncPersonnelID;
    			case 35:
    				return LastDateInvBilled;
    			case 36:
    				return PayLetterheadYN;
    			case 37:
    				return PayLetterLines;
    			case 38:
    				return PaySignLines;
    			case 39:
    				return ExpLetterheadYN;
    			case 40:
    				return ExpLetterLines;
    			case 41:
    				return ExpSignLines;
    			case 42:
    				return DefaultMiscLedger;
    			case 43:
    				return CurrentBudgetFrom;
    			case 44:
    				return CurrentBudgetTo;
    			case 45:
    				return HeadingPitch;
    			case 46:
    				return HeadingLines;
    			case 47:
    				return BodyPitch;
    			case 48:
    				return BodyHeadingLines;
    			case 49:
    				return BodyFields;
    			case 50:
    				return BodyFieldsLines;
    			case 51:
    				return FooterPitch;
    			case 52:
    				return FooterLines;
    			case 53:
    				return SortVendorOrDate;
    			case 54:
    				return PageBreakBWItems;
    			case 55:
    				return ImagingOption;
    			case 56:
    				return UseMailYN;
    			case 57:
    				return PayLineItem;
    			case 58:
    				return UseTrainingSubCategories;
    			case 59:
    				return UseDecCalcRate;
    			case 60:
    				return UseSecondMailLogonYN;
    			case 61:
    				return OutofTownSeperateYN;
    			case 62:
    				return DisaptchOTSeperateYN;
    			case 63:
    				return DefaultPayCode;
    			case 64:
    				return UpperCaption;
    			case 65:
    				return InvIncPayCode;
    			case 66:
    				return SharedAssignments;
    			case 67:
    				return AgencyCode;
    			case 68:
    				return MaximumFileSize;
    			case 69:
    				return FileSizeUnitType;
    			case 70:
    				return Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes a field through its public property, so the same cut, trim or pad rule runs as
        /// for a direct assignment. Unknown numbers are ignored, and a null value throws at the
        /// property's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
    			case 0:
     				DeptName = fieldValue;
    				break;
    			case 1:
     				DeptAddress1 = fieldValue;
    				break;
    			case 2:
     				DeptAddress2 = fieldValue;
    				break;
    			case 3:
     				DeptCity = fieldValue;
    				break;
    			case 4:
     				DeptState = fieldValue;
    				break;
    			case 5:
     				DeptZip = fieldValue;
    				break;
    			case 6:
     				DeptCounty = fieldValue;
    				break;
    			case 7:
     				DeptPOBox = fieldValue;
    				break;
    			case 8:
     				BillSignLines = fieldValue;
    				break;
    			case 9:
     				PayDecimals234 = fieldValue;
    				break;
    			case 10:
     				PayIncTownID = fieldValue;
    				break;
    			case 11:
     				SecOnYN = fieldValue;
    				break;
    			case 12:
     				DefaultAdminLedger = fieldValue;
    				break;
    			case 13:
     				DefaultDetailLedger = fieldValue;
    				break;
    			case 14:
     				DefaultAreaCode = fieldValue;
    				break;
    			case 15:
     				DefaultExchange = fieldValue;
    				break;
    			case 16:
     				InvIncFeeBreakdown = fieldValue;
    				break;
    			case 17:
     				InvIncID = fieldValue;
    				break;
    			case 18:
     				InvIncWorkDesc = fieldValue;
    				break;
    			case 19:
     				LANYN = fieldValue;
    				break;
    			case 20:
     				ZALVERORegString = fieldValue;
    				break;
    			case 21:
     				BillLetterheadYN = fieldValue;
    				break;
    			case 22:
     				InvIncFeeSalary = fieldValue;
    				break;
    			case 23:
     				PayIncPaycodes = fieldValue;
    				break;
    			case 24:
     				PayIncHours = fieldValue;
    				break;
    			case 25:
     				PayIncRates = fieldValue;
    				break;
    			case 26:
     				PayIncWorkStatus = fieldValue;
    				break;
    			case 27:
     				PayIncSSN = fieldValue;
    				break;
    			case 28:
     				PayIncDOB = fieldValue;
    				break;
    			case 29:
     				PayIncDiffInGross = fieldValue;
    				break;
    			case 30:
     				PayIncMaritalStat = fieldValue;
    				break;
    			case 31:
     				PayIncDependants = fieldValue;
    				break;
    			case 32:
     				PayIncRank = fieldValue;
    				break;
    			case 33:
     				PayIncBaseRate = fieldValue;
    				break;
    			case 34:
     				PayIncPersonnelID = fieldValue;
    				break;
    			case 35:
     				LastDateInvBilled = fieldValue;
    				break;
    			case 36:
     				PayLetterheadYN = fieldValue;
    				break;
    			case 37:
     				PayLetterLines = fieldValue;
    				break;
    			case 38:
     				PaySignLines = fieldValue;
    				break;
    			case 39:
     				ExpLetterheadYN = fieldValue;
    				break;
    			case 40:
     				ExpLetterLines = fieldValue;
    				break;
    			case 41:
     				ExpSignLines = fieldValue;
    				break;
    			case 42:
     				DefaultMiscLedger = fieldValue;
    				break;
    			case 43:
     				CurrentBudgetFrom = fieldValue;
    				break;
    			case 44:
     				CurrentBudgetTo = fieldValue;
    				break;
    			case 45:
     				HeadingPitch = fieldValue;
    				break;
    			case 46:
     				HeadingLines = fieldValue;
    				break;
    			case 47:
     				BodyPitch = fieldValue;
    				break;
    			case 48:
     				BodyHeadingLines = fieldValue;
    				break;
    			case 49:
     				BodyFields = fieldValue;
    				break;
    			case 50:
     				BodyFieldsLines = fieldValue;
    				break;
    			case 51:
     				FooterPitch = fieldValue;
    				break;
    			case 52:
     				FooterLines = fieldValue;
    				break;
    			case 53:
     				SortVendorOrDate = fieldValue;
    				break;
    			case 54:
     				PageBreakBWItems = fieldValue;
    				break;
    			case 55:
     				ImagingOption = fieldValue;
    				break;
    			case 56:
     				UseMailYN = fieldValue;
    				break;
    			case 57:
     				PayLineItem = fieldValue;
    				break;
    			case 58:
     				UseTrainingSubCategories = fieldValue;
    				break;
    			case 59:
     				UseDecCalcRate = fieldValue;
    				break;
    			case 60:
     				UseSecondMailLogonYN = fieldValue;
    				break;
    			case 61:
     				OutofTownSeperateYN = fieldValue;
    				break;
    			case 62:
     				DisaptchOTSeperateYN = fieldValue;
    				break;
    			case 63:
     				DefaultPayCode = fieldValue;
    				break;
    			case 64:
     				UpperCaption = fieldValue;
    				break;
    			case 65:
     				InvIncPayCode = fieldValue;
    				break;
    			case 66:
     				SharedAssignments = fieldValue;
    				break;
    			case 67:
     				AgencyCode = fieldValue;
    				break;
    			case 68:
     				MaximumFileSize = fieldValue;
    				break;
    			case 69:
     				FileSizeUnitType = fieldValue;
    				break;
    			case 70:
     				Filler = fieldValue;
    				break;
            }
        }

        /// <summary>
        /// Resets every field by passing an empty string to its setter. With AutoTrimFields off,
        /// each field becomes spaces of its own width, e.g. DeptState becomes two spaces; with it
        /// on, each becomes empty. Either way, tRecBuffer then reads as 513 spaces.
        /// </summary>
        public void tClearRec()
        {
            // tFieldCount is 71, so i runs from 0 through 70 and reaches every case in
            // tSetFieldValue.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record of the same class by reading its tRecBuffer through reflection and
        /// splitting it into this instance. The copied values therefore pass through this
        /// instance's own AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Matching is by simple type name, without namespace; any failure in the
                    // reflective read lands in the catch below.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Invoking the source's tRecBuffer getter builds its full 513-character
                        // record, and assigning it here splits it into this instance's fields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record. An empty buffer makes the
                        // first GetField fail, so every field receives an empty string and is then
                        // padded or left empty per AutoTrimFields.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the type check or the reflective read also ends with every
                // field empty instead of propagating to the caller.
                tRecBuffer = string.Empty;
            }
        }
        #region AIS private functions

        /// <summary>
        /// Returns the field value trimmed when AutoTrimFields is set,
        ///   otherwise padded on the right to the field length.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both leading and trailing whitespace, so " 12" in a 3-wide field is
            // stored as "12" and no longer fills its width.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                // PadRight only lengthens; callers pass values no longer than the width, so the
                // result is exactly fieldLength characters, e.g. "N" in the 2-wide DeptState
                // becomes "N ".
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Scratch buffer for the record being built; PrepAddToRecord empties it, AddToRecord
        /// appends to it and GetRecord reads it, in that order.
        /// </summary>
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// Must run before the first AddToRecord of a build, otherwise the appends would continue
        /// after the previous record's text.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive width pads the value to that width first; zero or a
        /// negative width appends it unchanged. The tRecBuffer getter pads before calling and
        /// passes -1, so it always takes the unchanged path.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // PadRight never shortens, so a value longer than fieldLength is appended whole
                // and pushes every later field to the right.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// The record being split, and the one-based position where the next field begins.
        /// PrepGetField sets both and GetField advances the position; -1 means the record is used
        /// up or a read failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Starting the cursor at 1 is why GetField subtracts one to get the zero-based Substring
        /// index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a width of zero
        /// or less returns everything that is left. Once the cursor is -1, every further call
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string getValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 61, a 25-wide read takes indexes 60 through
                        // 84 and moves the cursor to 86. If fewer than fieldLength characters
                        // remain, Substring throws and the catch returns empty, so a partial field
                        // is dropped as well.
                        getValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching one past the last character marks the record used up. For
                        // example, a 60-character record yields DeptName, then the cursor is set
                        // to -1 and every later field reads empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        getValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, including one on a null record, ends the split: this field and
                // all later ones come back empty instead of throwing.
                _nextStartField = -1;
                return string.Empty;
            }
            return getValue;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces to exactly that length. A record
        /// already at or over that length, or any record when smallestLength is zero or less, is
        /// returned as built. The getter passes 513, and because each field is padded to a width
        /// its stored value never exceeds, the build is exactly 513 and passes through unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The Substring after PadRight keeps exactly smallestLength characters, e.g. a
                    // 500-character build gains 13 trailing spaces.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
        #endregion
        #endregion
    	/// <summary>
    	/// The whole record as one string, rebuilt from the properties on every read and split into
    	/// them on every write; nothing is cached, so each read reflects the current field values.
    	/// </summary>
    	public string tRecBuffer
    	{
    		get{
    			// Clears any earlier build before the fields are appended.
    			PrepAddToRecord();
    			for (short fieldNumber=0; fieldNumber <= tFieldCount-1; fieldNumber++)
    			{
    				// Fields are checked by name against "VarPortion"; a field with that name
    				// would be appended unpadded, and every other field is padded to its width.
    				if (tFieldName(fieldNumber) != "VarPortion")
    				{
    					// Padding here keeps each field at its offset even when AutoTrimFields has
    					// stored a trimmed value, e.g. a trimmed DeptState "N" still takes two
    					// characters.
    					AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
    				}
    				else if (tFieldName(fieldNumber) == "VarPortion")
    				{
    					AddToRecord(tGetFieldValue(fieldNumber), -1);
    				}
    			}
    			// Passing tFixedRecLen guarantees the returned record is at least 513 characters
    			// long.
    			return GetRecord(tFixedRecLen);
    		}
    		set
    		{
    			// Resets the split cursor to the first character of the incoming value.
    			PrepGetField(value);
    			for (short fieldNumber=0; fieldNumber <= tFieldCount-1; fieldNumber++)
    			{
    				if (tFieldName(fieldNumber) != "VarPortion")
    				{
    					// Fields are taken strictly in number order, each starting where the
    					// previous one ended, so a buffer parses correctly only if its layout
    					// follows the tFieldLength widths from offset 0. Each slice passes through
    					// its property setter, which trims it or keeps it padded per
    					// AutoTrimFields. Characters past position 513 are ignored, and a short
    					// buffer leaves the remaining fields empty.
    					tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
    				}
    				else if (tFieldName(fieldNumber) == "VarPortion")
    				{
    					tSetFieldValue(fieldNumber, GetField(-1));
    				}
    			}
    		}
    	}
	
    	/// <summary>
    	/// Always 71; the loops treat it as the count of field numbers starting at 0.
    	/// </summary>
    	public int tFieldCount
    	{
    		get { return _fieldCount; }
    	}
	
    	/// <summary>
    	/// Always 513, the minimum length GetRecord enforces on a built record.
    	/// </summary>
    	public short tFixedRecLen
    	{
    		get { return _fixedRecordLength; }
    	}
	
    	/// <summary>
    	/// Field 0, 60 characters at offset 0. As in every field property, the setter cuts a longer
    	/// value to the width and trims or pads a value that fits, per AutoTrimFields; a null value
    	/// throws at the Length check.
    	/// </summary>
    	public string DeptName
    	{
    		get { return _deptName; }
    		set { 
    			// An overlong value is only cut, never trimmed, even with AutoTrimFields on, so
    			// the first 60 characters are kept exactly as given, spaces included.
    			if (value.Length > 60)
    			{
    				_deptName = value.Substring(0, 60);
    			}
    			else
    			{
    				// A value of 60 characters or fewer goes through GetAutoTrimmedField: "ABC"
    				// becomes "ABC" plus 57 spaces with trimming off, or stays "ABC" with it on.
    				_deptName = GetAutoTrimmedField(value, 60);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 1, 25 characters at offset 60, covering indexes 60 through 84; a 30-character
    	/// value keeps its first 25.
    	/// </summary>
    	public string DeptAddress1
    	{
    		get { return _deptAddress1; }
    		set { 
    			if (value.Length > 25)
    			{
    				_deptAddress1 = value.Substring(0, 25);
    			}
    			else
    			{
    				_deptAddress1 = GetAutoTrimmedField(value, 25);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 2, 25 characters at offset 85, directly after DeptAddress1 and ending at index
    	/// 109.
    	/// </summary>
    	public string DeptAddress2
    	{
    		get { return _deptAddress2; }
    		set { 
    			if (value.Length > 25)
    			{
    				_deptAddress2 = value.Substring(0, 25);
    			}
    			else
    			{
    				_deptAddress2 = GetAutoTrimmedField(value, 25);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 3, 25 characters at offset 110, ending at index 134 just before the 2-wide
    	/// DeptState.
    	/// </summary>
    	public string DeptCity
    	{
    		get { return _deptCity; }
    		set { 
    			if (value.Length > 25)
    			{
    				_deptCity = value.Substring(0, 25);
    			}
    			else
    			{
    				_deptCity = GetAutoTrimmedField(value, 25);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 4, only 2 characters at offset 135; "ABC" is stored as "AB", and "A" as "A " with
    	/// trimming off.
    	/// </summary>
    	public string DeptState
    	{
    		get { return _deptState; }
    		set { 
    			if (value.Length > 2)
    			{
    				_deptState = value.Substring(0, 2);
    			}
    			else
    			{
    				_deptState = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 5, 10 characters at offset 137; a 5-character value gains 5 trailing spaces when
    	/// trimming is off.
    	/// </summary>
    	public string DeptZip
    	{
    		get { return _deptZip; }
    		set { 
    			if (value.Length > 10)
    			{
    				_deptZip = value.Substring(0, 10);
    			}
    			else
    			{
    				_deptZip = GetAutoTrimmedField(value, 10);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 6, 25 characters at offset 147, ending at index 171.
    	/// </summary>
    	public string DeptCounty
    	{
    		get { return _deptCounty; }
    		set { 
    			if (value.Length > 25)
    			{
    				_deptCounty = value.Substring(0, 25);
    			}
    			else
    			{
    				_deptCounty = GetAutoTrimmedField(value, 25);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 7, 6 characters at offset 172; a 7-character value loses its last character.
    	/// </summary>
    	public string DeptPOBox
    	{
    		get { return _deptPOBox; }
    		set { 
    			if (value.Length > 6)
    			{
    				_deptPOBox = value.Substring(0, 6);
    			}
    			else
    			{
    				_deptPOBox = GetAutoTrimmedField(value, 6);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 8, a single character at offset 178; an empty value becomes one space with
    	/// trimming off and stays empty with it on.
    	/// </summary>
    	public string BillSignLines
    	{
    		get { return _billSignLines; }
    		set { 
    			if (value.Length > 1)
    			{
    				_billSignLines = value.Substring(0, 1);
    			}
    			else
    			{
    				_billSignLines = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 9, one character at offset 179; any longer value keeps just its first character.
    	/// </summary>
    	public string PayDecimals234
    	{
    		get { return _payDecimals234; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payDecimals234 = value.Substring(0, 1);
    			}
    			else
    			{
    				_payDecimals234 = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 10, one character at offset 180.
    	/// </summary>
    	public string PayIncTownID
    	{
    		get { return _payIncTownID; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncTownID = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncTownID = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 11, one character at offset 181; "YES" would be stored as "Y".
    	/// </summary>
    	public string SecOnYN
    	{
    		get { return _secOnYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_secOnYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_secOnYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 12, 20 characters at offset 182, ending at index 201.
    	/// </summary>
    	public string DefaultAdminLedger
    	{
    		get { return _defaultAdminLedger; }
    		set { 
    			if (value.Length > 20)
    			{
    				_defaultAdminLedger = value.Substring(0, 20);
    			}
    			else
    			{
    				_defaultAdminLedger = GetAutoTrimmedField(value, 20);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 13, 20 characters at offset 202, directly after DefaultAdminLedger and ending at
    	/// index 221.
    	/// </summary>
    	public string DefaultDetailLedger
    	{
    		get { return _defaultDetailLedger; }
    		set { 
    			if (value.Length > 20)
    			{
    				_defaultDetailLedger = value.Substring(0, 20);
    			}
    			else
    			{
    				_defaultDetailLedger = GetAutoTrimmedField(value, 20);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 14, 3 characters at offset 222; "12" is stored as "12 " with trimming off.
    	/// </summary>
    	public string DefaultAreaCode
    	{
    		get { return _defaultAreaCode; }
    		set { 
    			if (value.Length > 3)
    			{
    				_defaultAreaCode = value.Substring(0, 3);
    			}
    			else
    			{
    				_defaultAreaCode = GetAutoTrimmedField(value, 3);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 15, 3 characters at offset 225, the last field before the run of single characters
    	/// at 228.
    	/// </summary>
    	public string DefaultExchange
    	{
    		get { return _defaultExchange; }
    		set { 
    			if (value.Length > 3)
    			{
    				_defaultExchange = value.Substring(0, 3);
    			}
    			else
    			{
    				_defaultExchange = GetAutoTrimmedField(value, 3);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 16, one character at offset 228.
    	/// </summary>
    	public string InvIncFeeBreakdown
    	{
    		get { return _invIncFeeBreakdown; }
    		set { 
    			if (value.Length > 1)
    			{
    				_invIncFeeBreakdown = value.Substring(0, 1);
    			}
    			else
    			{
    				_invIncFeeBreakdown = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 17, one character at offset 229.
    	/// </summary>
    	public string InvIncID
    	{
    		get { return _invIncID; }
    		set { 
    			if (value.Length > 1)
    			{
    				_invIncID = value.Substring(0, 1);
    			}
    			else
    			{
    				_invIncID = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 18, one character at offset 230.
    	/// </summary>
    	public string InvIncWorkDesc
    	{
    		get { return _invIncWorkDesc; }
    		set { 
    			if (value.Length > 1)
    			{
    				_invIncWorkDesc = value.Substring(0, 1);
    			}
    			else
    			{
    				_invIncWorkDesc = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 19, one character at offset 231, just before the 61-wide field at 232.
    	/// </summary>
    	public string LANYN
    	{
    		get { return _lANYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_lANYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_lANYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 20, 61 characters at offset 232 through index 292; its name differs in case from
    	/// the backing field but matches the string used in tFieldName and tFieldByName.
    	/// </summary>
    	public string ZALVERORegString
    	{
    		get { return _zalveRoRegString; }
    		set { 
    			if (value.Length > 61)
    			{
    				_zalveRoRegString = value.Substring(0, 61);
    			}
    			else
    			{
    				_zalveRoRegString = GetAutoTrimmedField(value, 61);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 21, one character at offset 293, starting the run of one-character fields that
    	/// ends at 306.
    	/// </summary>
    	public string BillLetterheadYN
    	{
    		get { return _billLetterheadYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_billLetterheadYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_billLetterheadYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 22, one character at offset 294.
    	/// </summary>
    	public string InvIncFeeSalary
    	{
    		get { return _invIncFeeSalary; }
    		set { 
    			if (value.Length > 1)
    			{
    				_invIncFeeSalary = value.Substring(0, 1);
    			}
    			else
    			{
    				_invIncFeeSalary = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 23, one character at offset 295.
    	/// </summary>
    	public string PayIncPaycodes
    	{
    		get { return _payIncPaycodes; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncPaycodes = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncPaycodes = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 24, one character at offset 296.
    	/// </summary>
    	public string PayIncHours
    	{
    		get { return _payIncHours; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncHours = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncHours = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 25, one character at offset 297.
    	/// </summary>
    	public string PayIncRates
    	{
    		get { return _payIncRates; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncRates = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncRates = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 26, one character at offset 298.
    	/// </summary>
    	public string PayIncWorkStatus
    	{
    		get { return _payIncWorkStatus; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncWorkStatus = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncWorkStatus = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 27, one character at offset 299; any longer value keeps only its first character.
    	/// </summary>
    	public string PayIncSSN
    	{
    		get { return _payIncSSN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncSSN = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncSSN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 28, one character at offset 300.
    	/// </summary>
    	public string PayIncDOB
    	{
    		get { return _payIncDOB; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncDOB = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncDOB = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 29, one character at offset 301.
    	/// </summary>
    	public string PayIncDiffInGross
    	{
    		get { return _payIncDiffInGross; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncDiffInGross = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncDiffInGross = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 30, one character at offset 302.
    	/// </summary>
    	public string PayIncMaritalStat
    	{
    		get { return _payIncMaritalStat; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncMaritalStat = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncMaritalStat = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 31, one character at offset 303.
    	/// </summary>
    	public string PayIncDependants
    	{
    		get { return _payIncDependants; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncDependants = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncDependants = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 32, one character at offset 304.
    	/// </summary>
    	public string PayIncRank
    	{
    		get { return _payIncRank; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncRank = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncRank = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 33, one character at offset 305.
    	/// </summary>
    	public string PayIncBaseRate
    	{
    		get { return _payIncBaseRate; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncBaseRate = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncBaseRate = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 34, one character at offset 306, the last of the single-character run.
    	/// </summary>
    	public string PayIncPersonnelID
    	{
    		get { return _payIncPersonnelID; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payIncPersonnelID = value.Substring(0, 1);
    			}
    			else
    			{
    				_payIncPersonnelID = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 35, 8 characters at offset 307 through 314; the value is plain text, cut or padded
    	/// like any other field.
    	/// </summary>
    	public string LastDateInvBilled
    	{
    		get { return _lastDateInvBilled; }
    		set { 
    			if (value.Length > 8)
    			{
    				_lastDateInvBilled = value.Substring(0, 8);
    			}
    			else
    			{
    				_lastDateInvBilled = GetAutoTrimmedField(value, 8);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 36, one character at offset 315.
    	/// </summary>
    	public string PayLetterheadYN
    	{
    		get { return _payLetterheadYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payLetterheadYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_payLetterheadYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 37, 4 characters at offset 316; text is left-aligned, so "7" becomes "7" plus
    	/// three spaces with trimming off.
    	/// </summary>
    	public string PayLetterLines
    	{
    		get { return _payLetterLines; }
    		set { 
    			if (value.Length > 4)
    			{
    				_payLetterLines = value.Substring(0, 4);
    			}
    			else
    			{
    				_payLetterLines = GetAutoTrimmedField(value, 4);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 38, 2 characters at offset 320.
    	/// </summary>
    	public string PaySignLines
    	{
    		get { return _paySignLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_paySignLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_paySignLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 39, one character at offset 322.
    	/// </summary>
    	public string ExpLetterheadYN
    	{
    		get { return _expLetterheadYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_expLetterheadYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_expLetterheadYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 40, 4 characters at offset 323, the same width as PayLetterLines.
    	/// </summary>
    	public string ExpLetterLines
    	{
    		get { return _expLetterLines; }
    		set { 
    			if (value.Length > 4)
    			{
    				_expLetterLines = value.Substring(0, 4);
    			}
    			else
    			{
    				_expLetterLines = GetAutoTrimmedField(value, 4);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 41, 2 characters at offset 327, ending at index 328.
    	/// </summary>
    	public string ExpSignLines
    	{
    		get { return _expSignLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_expSignLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_expSignLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 42, 20 characters at offset 329, the third 20-wide field alongside fields 12 and
    	/// 13.
    	/// </summary>
    	public string DefaultMiscLedger
    	{
    		get { return _defaultMiscLedger; }
    		set { 
    			if (value.Length > 20)
    			{
    				_defaultMiscLedger = value.Substring(0, 20);
    			}
    			else
    			{
    				_defaultMiscLedger = GetAutoTrimmedField(value, 20);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 43, 10 characters at offset 349; an 11-character value loses its last character.
    	/// </summary>
    	public string CurrentBudgetFrom
    	{
    		get { return _currentBudgetFrom; }
    		set { 
    			if (value.Length > 10)
    			{
    				_currentBudgetFrom = value.Substring(0, 10);
    			}
    			else
    			{
    				_currentBudgetFrom = GetAutoTrimmedField(value, 10);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 44, 10 characters at offset 359, ending at index 368.
    	/// </summary>
    	public string CurrentBudgetTo
    	{
    		get { return _currentBudgetTo; }
    		set { 
    			if (value.Length > 10)
    			{
    				_currentBudgetTo = value.Substring(0, 10);
    			}
    			else
    			{
    				_currentBudgetTo = GetAutoTrimmedField(value, 10);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 45, 2 characters at offset 369, the first of eight 2-wide fields running to index
    	/// 384.
    	/// </summary>
    	public string HeadingPitch
    	{
    		get { return _headingPitch; }
    		set { 
    			if (value.Length > 2)
    			{
    				_headingPitch = value.Substring(0, 2);
    			}
    			else
    			{
    				_headingPitch = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 46, 2 characters at offset 371.
    	/// </summary>
    	public string HeadingLines
    	{
    		get { return _headingLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_headingLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_headingLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 47, 2 characters at offset 373.
    	/// </summary>
    	public string BodyPitch
    	{
    		get { return _bodyPitch; }
    		set { 
    			if (value.Length > 2)
    			{
    				_bodyPitch = value.Substring(0, 2);
    			}
    			else
    			{
    				_bodyPitch = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 48, 2 characters at offset 375.
    	/// </summary>
    	public string BodyHeadingLines
    	{
    		get { return _bodyHeadingLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_bodyHeadingLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_bodyHeadingLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 49, 2 characters at offset 377.
    	/// </summary>
    	public string BodyFields
    	{
    		get { return _bodyFields; }
    		set { 
    			if (value.Length > 2)
    			{
    				_bodyFields = value.Substring(0, 2);
    			}
    			else
    			{
    				_bodyFields = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 50, 2 characters at offset 379.
    	/// </summary>
    	public string BodyFieldsLines
    	{
    		get { return _bodyFieldsLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_bodyFieldsLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_bodyFieldsLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 51, 2 characters at offset 381.
    	/// </summary>
    	public string FooterPitch
    	{
    		get { return _footerPitch; }
    		set { 
    			if (value.Length > 2)
    			{
    				_footerPitch = value.Substring(0, 2);
    			}
    			else
    			{
    				_footerPitch = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 52, 2 characters at offset 383, the last of the 2-wide run.
    	/// </summary>
    	public string FooterLines
    	{
    		get { return _footerLines; }
    		set { 
    			if (value.Length > 2)
    			{
    				_footerLines = value.Substring(0, 2);
    			}
    			else
    			{
    				_footerLines = GetAutoTrimmedField(value, 2);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 53, one character at offset 385, starting ten one-character fields that end at
    	/// 394.
    	/// </summary>
    	public string SortVendorOrDate
    	{
    		get { return _sortVendorOrDate; }
    		set { 
    			if (value.Length > 1)
    			{
    				_sortVendorOrDate = value.Substring(0, 1);
    			}
    			else
    			{
    				_sortVendorOrDate = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 54, one character at offset 386.
    	/// </summary>
    	public string PageBreakBWItems
    	{
    		get { return _pageBreakBWItems; }
    		set { 
    			if (value.Length > 1)
    			{
    				_pageBreakBWItems = value.Substring(0, 1);
    			}
    			else
    			{
    				_pageBreakBWItems = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 55, one character at offset 387.
    	/// </summary>
    	public string ImagingOption
    	{
    		get { return _imagingOption; }
    		set { 
    			if (value.Length > 1)
    			{
    				_imagingOption = value.Substring(0, 1);
    			}
    			else
    			{
    				_imagingOption = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 56, one character at offset 388.
    	/// </summary>
    	public string UseMailYN
    	{
    		get { return _useMailYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_useMailYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_useMailYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 57, one character at offset 389.
    	/// </summary>
    	public string PayLineItem
    	{
    		get { return _payLineItem; }
    		set { 
    			if (value.Length > 1)
    			{
    				_payLineItem = value.Substring(0, 1);
    			}
    			else
    			{
    				_payLineItem = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 58, one character at offset 390; a longer value keeps only its first character.
    	/// </summary>
    	public string UseTrainingSubCategories
    	{
    		get { return _useTrainingSubCategories; }
    		set { 
    			if (value.Length > 1)
    			{
    				_useTrainingSubCategories = value.Substring(0, 1);
    			}
    			else
    			{
    				_useTrainingSubCategories = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 59, one character at offset 391.
    	/// </summary>
    	public string UseDecCalcRate
    	{
    		get { return _useDecCalcRate; }
    		set { 
    			if (value.Length > 1)
    			{
    				_useDecCalcRate = value.Substring(0, 1);
    			}
    			else
    			{
    				_useDecCalcRate = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 60, one character at offset 392.
    	/// </summary>
    	public string UseSecondMailLogonYN
    	{
    		get { return _useSecondMailLogonYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_useSecondMailLogonYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 61, one character at offset 393.
    	/// </summary>
    	public string OutofTownSeperateYN
    	{
    		get { return _outofTownSeperateYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_outofTownSeperateYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_outofTownSeperateYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 62, one character at offset 394; the name's spelling must match tFieldName exactly
    	/// for tFieldByName lookups.
    	/// </summary>
    	public string DisaptchOTSeperateYN
    	{
    		get { return _disaptchOTSeperateYN; }
    		set { 
    			if (value.Length > 1)
    			{
    				_disaptchOTSeperateYN = value.Substring(0, 1);
    			}
    			else
    			{
    				_disaptchOTSeperateYN = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 63, 4 characters at offset 395, ending at index 398.
    	/// </summary>
    	public string DefaultPayCode
    	{
    		get { return _defaultPayCode; }
    		set { 
    			if (value.Length > 4)
    			{
    				_defaultPayCode = value.Substring(0, 4);
    			}
    			else
    			{
    				_defaultPayCode = GetAutoTrimmedField(value, 4);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 64, the widest field at 80 characters, from offset 399 through 478; an
    	/// 85-character value loses its last 5.
    	/// </summary>
    	public string UpperCaption
    	{
    		get { return _upperCaption; }
    		set { 
    			if (value.Length > 80)
    			{
    				_upperCaption = value.Substring(0, 80);
    			}
    			else
    			{
    				_upperCaption = GetAutoTrimmedField(value, 80);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 65, one character at offset 479.
    	/// </summary>
    	public string InvIncPayCode
    	{
    		get { return _invIncPayCode; }
    		set { 
    			if (value.Length > 1)
    			{
    				_invIncPayCode = value.Substring(0, 1);
    			}
    			else
    			{
    				_invIncPayCode = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 66, one character at offset 480.
    	/// </summary>
    	public string SharedAssignments
    	{
    		get { return _sharedAssignments; }
    		set { 
    			if (value.Length > 1)
    			{
    				_sharedAssignments = value.Substring(0, 1);
    			}
    			else
    			{
    				_sharedAssignments = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 67, 3 characters at offset 481.
    	/// </summary>
    	public string AgencyCode
    	{
    		get { return _agencyCode; }
    		set { 
    			if (value.Length > 3)
    			{
    				_agencyCode = value.Substring(0, 3);
    			}
    			else
    			{
    				_agencyCode = GetAutoTrimmedField(value, 3);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 68, 3 characters at offset 484, held as text like every other field, so "1000"
    	/// would be cut to "100".
    	/// </summary>
    	public string MaximumFileSize
    	{
    		get { return _maximumFileSize; }
    		set { 
    			if (value.Length > 3)
    			{
    				_maximumFileSize = value.Substring(0, 3);
    			}
    			else
    			{
    				_maximumFileSize = GetAutoTrimmedField(value, 3);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 69, one character at offset 487.
    	/// </summary>
    	public string FileSizeUnitType
    	{
    		get { return _fileSizeUnitType; }
    		set { 
    			if (value.Length > 1)
    			{
    				_fileSizeUnitType = value.Substring(0, 1);
    			}
    			else
    			{
    				_fileSizeUnitType = GetAutoTrimmedField(value, 1);
    			}
    		}
    	}
	
    	/// <summary>
    	/// Field 70, the last field, 25 characters at offset 488 through index 512, which brings
    	/// the record to exactly 513.
    	/// </summary>
    	public string Filler
    	{
    		get { return _filler; }
    		set { 
    			if (value.Length > 25)
    			{
    				_filler = value.Substring(0, 25);
    			}
    			else
    			{
    				_filler = GetAutoTrimmedField(value, 25);
    			}
    		}
    	}
	
    }
}
