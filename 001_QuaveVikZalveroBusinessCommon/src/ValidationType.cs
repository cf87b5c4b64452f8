namespace QuaveVik.Zalvero.Business.Common
{
    #region Using Directives

    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Contains every validation type
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// When set, validations will not run on fields even when an lookup table exists.
        /// </summary>
        [Description("None"), Notes("No validation performed.")]
        None = 0,

        /// <summary>
        /// Validation type for age ranges
        /// </summary>
        [Description("AgeRange"),
         Notes(
             "Used for 4 btye age range values.  Can only be characters 0-9 or NB or BB, allows preceeding 0's, First 2 < Last 2 (2030 = between 20 and 30 years old, NB = New Born)"
             )]
        AgeRange = 1,

        /// <summary>
        /// Validation type for AlphaNumeric fields
        /// </summary>
        [Description("AlphaNumeric"), Notes("Can only be a-z or A-Z or 0-9 (like Code but allows lower case)")]
        AlphaNumeric = 2,

        /// <summary>
        /// Validation type for Case Number
        /// </summary>
        [Description("CaseNumber"), Notes("Case number validation, caps, a-z, 0-9, -  (Space bar for NEW)")]
        CaseNumber = 3,

        /// <summary>
        /// Validation type for code fields
        /// </summary>
        [Description("Code"), Notes("Can only be characters 0-9, and A-Z.")]
        Code = 4,

        /// <summary>
        /// Validation type for code fields with dashes
        /// </summary>
        [Description("CodeWithDashes"),
         Notes("Same as Code validation but it allows dashes.  Can only be characters A-Z, 0-9, -")]
        CodeWithDashes = 5,

        /// <summary>
        /// Validation type for code fields with dashes and underscores
        /// </summary>
        [Description("CodeWithDashesAndUnderscores"),
         Notes(
             "Same as CodeWithDashes but it also allows underscores.  Can only be characters A-Z, 0-9, -, _")]
        CodeWithDashesAndUnderscores = 6,

        /// <summary>
        /// Validation type for date
        /// </summary>
        [Description("Date"),
         Notes("Only allows 0-9 and /.  Validates MM/DD/YYYY format.  Space bar assigns new")]
        Date = 7,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Decimal1"), Notes("Can be digits and '.' only mantissa size of 1")]
        Decimal1 = 8,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Decimal2"), Notes("Can be digits and '.' only mantissa size of 2")]
        Decimal2 = 9,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Decimal3"), Notes("Can be digits and '.' only mantissa size of 3")]
        Decimal3 = 10,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Decimal4"), Notes("Can be digits and '.' only mantissa size of 4")]
        Decimal4 = 11,

        /// <summary>
        /// Validation type for Dates
        /// </summary>
        [Description("DOB"), Notes("Allow 00/00/0000")]
        DOB = 12,

        /// <summary>
        /// Validation type for email addresses
        /// </summary>
        [Description("Email"),
         Notes("Email validation user@mail.example, contains an @symbol and a . after the @")]
        Email = 13,

        /// <summary>
        /// Validation type for Case Number
        /// </summary>
        [Description("ExistingCaseNumber"),
         Notes("Case number validation, caps, a-z, 0-9, - (Cannot press space bar for NEW)")]
        ExistingCaseNumber = 14,

        /// <summary>
        /// Validation type for extended Case Number
        /// </summary>
        [Description("ExistingExtendedCaseNumber"),
         Notes(
             "Case number extended validation, caps, a-z, 0-9, -, . (Cannot press space bar for NEW)")]
        ExistingExtendedCaseNumber = 15,

        /// <summary>
        /// Validation type for dates
        /// </summary>
        [Description("ExpirationDate"),
         Notes("Formatted like Date, but dashes can be substituted for the month and or day")]
        ExpirationDate = 16,

        /// <summary>
        /// Validation type for extended Case Number
        /// </summary>
        [Description("ExtendedCaseNumber"),
         Notes("Case number extended validation, caps, a-z, 0-9, -, .  (Space bar for NEW)")]
        ExtendedCaseNumber = 17,

        /// <summary>
        /// Validation type for a folder path
        /// </summary>
        [Description("FolderPath"), Notes("Folder path formatting.  Allows UNC names")]
        FolderPath = 18,

        /// <summary>
        /// Validation type for Gun caliber
        /// </summary>
        [Description("GunCaliber"),
         Notes("Can be digits only, first digit must be greater than 2 if only one digit.")]
        GunCaliber = 19,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Latitude"), Notes("Can only be ('+', '-') 3 digits '.' mantissa size of 6")]
        Latitude = 20,

        /// <summary>
        /// Validation type for a double
        /// </summary>
        [Description("Longitude"), Notes("Can only be ('+', '-') 3 digits '.' mantissa size of 6")]
        Longitude = 21,

        /// <summary>
        /// Validation type for lower case fields
        /// </summary>
        [Description("Lowercase"), Notes("Forces all characters to be lower case")]
        Lowercase = 22,

        /// <summary>
        /// Validation type for military time
        /// </summary>
        [Description("MilitaryTime"),
         Notes(
             "Can only be characters 0-9.  Validates HHMM military format between 0000 and 2359.")]
        MilitaryTime = 23,

        /// <summary>
        /// Validation type for numeric fields
        /// </summary>
        [Description("Numeric"),
         Notes("Can only be characters 0-9 and -, strips preceeding 0's, space backfills 0")]
        Numeric = 24,

        /// <summary>
        /// Validation type for numeric code fields
        /// </summary>
        [Description("NumericCode"),
         Notes("Can only be characters 0-9, strips preceeding 0's, space backfills 1")]
        NumericCode = 25,

        /// <summary>
        /// Validation type for numeric text fields
        /// </summary>
        [Description("NumericText"), Notes("Can only be characters 0-9, allows preceeding 0's")]
        NumericText = 26,

        /// <summary>
        /// Validation type for personnel id fields
        /// </summary>
        [Description("PersonnelId"),
         Notes(
             "Like Code but pressing space bar backfills currently logged in ID")]
        PersonnelId = 27,

        /// <summary>
        /// Validation type for telephone fields
        /// </summary>
        [Description("Phone"),
         Notes(
             "Can only be characters 0-9, A-Z, and -.  Validates ###-###-#### format.  Fills in area code and exchange with default if not entered."
             )]
        Phone = 28,

        /// <summary>
        /// Validation type for positive numeric fields
        /// </summary>
        [Description("PositiveNumeric"),
         Notes(
             "Can only be characters 0-9, strips preceeding 0's, space backfills 0")]
        PositiveNumeric = 29,

        /// <summary>
        /// Validation type for seconds fields
        /// </summary>
        [Description("Seconds"),
         Notes(
             "Can only be characters 0-9,Validates SS format between 00 and 59")]
        Seconds = 30,

        /// <summary>
        /// Validation type for Serial Number fields
        /// </summary>
        [Description("SerialNumber"),
         Notes(
             "Can be characters 0-9, A-Z uppercase. Must have mix of numerals and letters.")]
        SerialNumber = 31,

        /// <summary>
        /// Validation type for SSN fields
        /// </summary>
        [Description("SSN"),
         Notes("Must be a valid SSN (does not allow for system assigned numbers)")]
        SSN = 32,

        /// <summary>
        /// Validation type for street name fields
        /// </summary>
        [Description("StreetName"), Notes("Like AllCaps but space bar backfills unknown")]
        StreetName = 33,

        /// <summary>
        /// Validation type for unknown partial date fields
        /// </summary>
        [Description("UnknownPartialDate"), Notes("All dates with 0 in them as place holders")]
        UnknownPartialDate = 34,

        /// <summary>
        /// Validation type for upper case fields
        /// </summary>
        [Description("Uppercase"), Notes("Forces all characters to be upper case")]
        Uppercase = 35,

        /// <summary>
        /// Validation type for URL
        /// </summary>
        [Description("URL"), Notes("Web address must contain one '.'")]
        URL = 36,

        /// <summary>
        /// Validation type for vehicle year fields
        /// </summary>
        [Description("VehicleYear"),
         Notes(
             "Can only be characters 0-9, must be four digits, space backfills current year, cannot exceed 1 year beyond current year."
             )]
        VehicleYear = 37,

        /// <summary>
        /// Validation type for VIN fields
        /// </summary>
        [Description("VIN"), Notes("General VIN formatting rules.  See comments above ValFieldVIN().")]
        VIN = 38,

        /// <summary>
        /// Validation type for year fields
        /// </summary>
        [Description("Year"),
         Notes("Can only be characters 0-9, must be four digits, space backfills current year")]
        Year = 39
    }
}
