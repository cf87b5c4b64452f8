/*
 * Declares the int-backed enums that the rest of the program shares. The first group tags each
 * member with a PerformEnumeration attribute whose first argument is the code and second the
 * description; EnumExtensions.GetAttribute reads these strings from a member and GetValue matches
 * them back to one. The Btr* enums carry no attributes and instead give a small set of base values
 * many extra names, so each of those names compiles to the same integer as its base member. A
 * member without an initializer takes the previous value plus one, starting at 0, so inserting or
 * reordering such members renumbers every member after it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// All four attributed members have an empty code, so only the description tells them apart:
    /// GetAttribute&lt;AccidentEntryType&gt;(PerformEnumerationAttributeField.Description,
    /// AccidentEntryType.CrashBased) returns "Crash system", while GetValue with the Code field and
    /// "" returns whichever attributed field GetFields lists first.
    /// </summary>
    public enum AccidentEntryType : int
    {
        /// <summary>
        /// NotAvailable is 0, so it is both default(AccidentEntryType) and what GetValue returns
        /// when no code, description or alias name matches; from the result alone a failed lookup
        /// cannot be told from a real NotAvailable.
        /// </summary>
        [PerformEnumeration("", "Not available")]
        NotAvailable = 0,
        [PerformEnumeration("", "Original accident-entry")]
        Traditional = 1,
        [PerformEnumeration("", "Paper-entry")]
        FormBased = 2,
        /// <summary>
        /// CrashBased is the largest value, so GetUpperBound&lt;AccidentEntryType&gt;() is 3 and
        /// GetLowerBound is 0; the aliases below repeat values 0 to 3 and move neither bound.
        /// </summary>
        [PerformEnumeration("", "Crash system")]
        CrashBased = 3,
        /// <summary>
        /// These aliases carry no attribute of their own. GetAttribute on Interfaced (2) finds the
        /// attributed field with the same value, FormBased, and returns its description
        /// "Paper-entry". GetValue&lt;AccidentEntryType&gt; with the string "Crash" matches no
        /// description, then matches the alias name Crash and returns CrashBased (3). Names compare
        /// case-sensitively, so "crash" matches nothing and yields NotAvailable.
        /// </summary>
        None = NotAvailable, ACTRL = Traditional, DUAL = FormBased, Interfaced = FormBased, CRASH = CrashBased, Crash = CrashBased
    }

    /// <summary>
    /// Members have no initializers, so they number 0 to 30 in declaration order: Assault is 0, DUI
    /// 13 and Other 30. The integer follows the position and not the code, so moving or inserting a
    /// member renumbers every member after it while GetAttribute results stay the same. For
    /// example, GetValue&lt;ArrestOffenseType&gt;(PerformEnumerationAttributeField.Code, "MDP")
    /// returns MaliciousDestructionToProperty (23).
    /// </summary>
    public enum ArrestOffenseType : int
    {
        /// <summary>
        /// Assault is 0, the value GetValue returns when nothing matches, so GetValue with the Code
        /// field and "XYZ", or the lower-case "dui", returns Assault, just as a real match on "A"
        /// does.
        /// </summary>
        [PerformEnumeration("A", "Assault")]
        Assault,
        [PerformEnumeration("AA", "Aggravated Assault")]
        AggravatedAssault,
        [PerformEnumeration("AB", "Assault and Battery")]
        AssaultAndBattery,
        [PerformEnumeration("ALC", "Open Container")]
        OpenContainer,
        [PerformEnumeration("AR", "Armed Robbery")]
        ArmedRobbery,
        [PerformEnumeration("ARS", "Arson")]
        Arson,
        [PerformEnumeration("AT", "Auto Theft")]
        AutoTheft,
        [PerformEnumeration("B", "Burglary")]
        Burglary,
        [PerformEnumeration("BAT", "Battery")]
        Battery,
        [PerformEnumeration("BE", "Breaking and Entering")]
        BreakingAndEntering,
        [PerformEnumeration("CS", "Controlled Substance")]
        ControlledSubstance,
        [PerformEnumeration("D", "Disturbance")]
        Disturbance,
        [PerformEnumeration("DEF", "Default Warrant")]
        DefaultWarrant,
        /// <summary>
        /// The member name equals its code, but because the field carries the attribute GetValue
        /// compares only the attribute strings. With the Code field, "DUI" returns DUI (13). With
        /// the Description field, "DUI" equals no description and returns Assault.
        /// </summary>
        [PerformEnumeration("DUI", "Driving Under the Influence of Intoxicating beverage or drug")]
        DUI,
        [PerformEnumeration("DW", "Deadly Weapon")]
        DeadlyWeapon,
        [PerformEnumeration("F", "Forgery")]
        Forgery,
        [PerformEnumeration("K", "Kidnapping")]
        Kidnapping,
        [PerformEnumeration("L", "Larceny")]
        Larceny,
        /// <summary>
        /// LarcenyOver100 is 18 and LarcenyUnder100 is 19. The numbers in the names and the "$" in
        /// the descriptions are plain text, and GetValue needs the whole description, e.g. "Larceny
        /// Over $100", to match.
        /// </summary>
        [PerformEnumeration("LO", "Larceny Over $100")]
        LarcenyOver100,
        [PerformEnumeration("LU", "Larceny Under $100")]
        LarcenyUnder100,
        [PerformEnumeration("LL", "Lewd and Lascivious Conduct")]
        LewdAndLasciviousConduct,
        [PerformEnumeration("MS", "Manslaughter")]
        Manslaughter,
        /// <summary>
        /// Murder (22) has code "M" and Manslaughter (21) has "MS". GetValue compares whole strings
        /// with ==, so "M" never matches "MS" or "MDP" as a prefix.
        /// </summary>
        [PerformEnumeration("M", "Murder")]
        Murder,
        [PerformEnumeration("MDP", "Malicious Destruction/Injury to Prop.")]
        MaliciousDestructionToProperty,
        [PerformEnumeration("MV", "Motor Vehicle Charge")]
        MotorVehicleCharge,
        [PerformEnumeration("R", "Robbery")]
        Robbery,
        [PerformEnumeration("RP", "Rape")]
        Rape,
        [PerformEnumeration("RSP", "Receiving Stolen Property")]
        ReceivingStolenProperty,
        [PerformEnumeration("SH", "Shoplifting")]
        Shoplifting,
        [PerformEnumeration("T", "Trespassing")]
        Trespassing,
        /// <summary>
        /// Other is 30, the top value, so GetUpperBound&lt;ArrestOffenseType&gt;() returns 30. Its
        /// description contains a comma and is compared as one string: GetValue with the
        /// Description field and "Runaway/Status,CHINS" returns Other, but "Runaway/Status" alone
        /// returns Assault.
        /// </summary>
        [PerformEnumeration("OTH", "Runaway/Status,CHINS")]
        Other
    }

    /// <summary>
    /// Numbered 0 to 6 by position, from Parent to Other. The code "O" of Other is also the code of
    /// ArrestType.OnView, but each GetValue call searches only the enum given as TEnum:
    /// GetValue&lt;ArrestReleaseAgencyType&gt;(Code, "O") returns Other (6) and
    /// GetValue&lt;ArrestType&gt;(Code, "O") returns OnView (0).
    /// </summary>
    public enum ArrestReleaseAgencyType : int
    {
        [PerformEnumeration("PAR", "Parent")]
        Parent,
        [PerformEnumeration("DYS", "Department of Youth Services")]
        DepartmentOfYouthServices,
        [PerformEnumeration("DSS", "Department of Social Services")]
        DepartmentOfSocialServices,
        [PerformEnumeration("COU", "Court")]
        Court,
        /// <summary>
        /// With the Description field GetAttribute returns "Other Police Department" for this
        /// member; with the default Code field it returns "POL".
        /// </summary>
        [PerformEnumeration("POL", "Other Police Department")]
        OtherPoliceDepartment,
        [PerformEnumeration("REL", "Other Relative")]
        OtherRelative,
        [PerformEnumeration("O", "Other")]
        Other
    }

    /// <summary>
    /// OnView is 0, SummonedOrCited 1, TakenIntoCustody 2 and Undefined 3; C# allows the comma
    /// after the last member and it adds no member.
    /// </summary>
    public enum ArrestType : int
    {
        [PerformEnumeration("O", "On-View Arrest")]
        OnView,
        [PerformEnumeration("S", "Summoned or Cited")]
        SummonedOrCited,
        [PerformEnumeration("T", "Taken into Custody")]
        TakenIntoCustody,
        /// <summary>
        /// Undefined is the only member here with an empty code, so GetValue with the Code field
        /// and "" returns Undefined (3). An unknown code such as "X" does not: it falls to
        /// default(ArrestType), which is OnView (0).
        /// </summary>
        [PerformEnumeration("", "Undefined")]
        Undefined,
    }

    /// <summary>
    /// Copy is 0 and Move is 1, both with empty codes, so only the description tells them apart:
    /// GetValue with the Description field and "Move" returns Move, while the Code field with ""
    /// returns whichever of the two GetFields lists first. Any unmatched string yields Copy.
    /// </summary>
    public enum AttachmentFileModeType : int
    {
        [PerformEnumeration("", "Copy")]
        Copy = 0,
        [PerformEnumeration("", "Move")]
        Move = 1
    }

    /// <summary>
    /// Values run from 0 to 60 without gaps, each set explicitly. Every code is empty and each
    /// description holds the upper-case extension without a dot, so lookups go by description.
    /// Every member carries the attribute, so GetValue never matches member names here. Comparison
    /// is whole-string and case-sensitive: "ZIP" returns ZIP (58), but "zip" or ".ZIP" returns BAT
    /// (0).
    /// </summary>
    public enum AttachmentNonSupportedFileType : int
    {
        /// <summary>
        /// BAT is 0, so it is default(AttachmentNonSupportedFileType) and the result of any
        /// GetValue call that matches nothing; the returned value alone does not show whether a
        /// string was found.
        /// </summary>
        [PerformEnumeration("", "BAT")]
        BAT = 0,
        /// <summary>
        /// The member name is lower-case but the description is "CMD": GetAttribute with the
        /// Description field on cmd returns "CMD", and GetValue with the Description field and
        /// "CMD" returns cmd (1). Enum.Parse on "CMD" without ignoreCase finds no member of that
        /// name and throws ArgumentException.
        /// </summary>
        [PerformEnumeration("", "CMD")]
        cmd = 1,
        [PerformEnumeration("", "ACE")]
        ACE = 2,
        [PerformEnumeration("", "ARJ")]
        ARJ = 3,
        [PerformEnumeration("", "ASP")]
        ASP = 4,
        [PerformEnumeration("", "BIN")]
        BIN = 5,
        [PerformEnumeration("", "BOO")]
        BOO = 6,
        [PerformEnumeration("", "CAB")]
        CAB = 7,
        [PerformEnumeration("", "CHM")]
        CHM = 8,
        [PerformEnumeration("", "CLA")]
        CLA = 9,
        /// <summary>
        /// Class (10) and CLA (9) are separate members with the separate descriptions "Class" and
        /// "CLA". GetValue with "CLASS" matches neither, because the comparison keeps case, and
        /// returns BAT.
        /// </summary>
        [PerformEnumeration("", "Class")]
        Class = 10,
        [PerformEnumeration("", "COM")]
        COM = 11,
        [PerformEnumeration("", "CSC")]
        CSC = 12,
        [PerformEnumeration("", "DAT")]
        DAT = 13,
        [PerformEnumeration("", "DLL")]
        DLL = 14,
        [PerformEnumeration("", "DOT")]
        DOT = 15,
        [PerformEnumeration("", "DRV")]
        DRV = 16,
        [PerformEnumeration("", "EML")]
        EML = 17,
        [PerformEnumeration("", "GZ")]
        GZ = 18,
        [PerformEnumeration("", "HLP")]
        HLP = 19,
        [PerformEnumeration("", "HTA")]
        HTA = 20,
        [PerformEnumeration("", "HTT")]
        HTT = 21,
        [PerformEnumeration("", "INI")]
        INI = 22,
        [PerformEnumeration("", "JAR")]
        JAR = 23,
        [PerformEnumeration("", "JS")]
        JS = 24,
        [PerformEnumeration("", "JSE")]
        JSE = 25,
        [PerformEnumeration("", "LNK")]
        LNK = 26,
        [PerformEnumeration("", "LZH")]
        LZH = 27,
        [PerformEnumeration("", "MPD")]
        MPD = 28,
        [PerformEnumeration("", "MPP")]
        MPP = 29,
        [PerformEnumeration("", "MPT")]
        MPT = 30,
        /// <summary>
        /// Msg (31) has the description "MSG". As with cmd, only the description is upper-case, so
        /// code that uses the member name and code that uses the description produce different
        /// strings for the same value.
        /// </summary>
        [PerformEnumeration("", "MSG")]
        Msg = 31,
        [PerformEnumeration("", "MSO")]
        MSO = 32,
        [PerformEnumeration("", "NWS")]
        NWS = 33,
        [PerformEnumeration("", "OCX")]
        OCX = 34,
        [PerformEnumeration("", "OFT")]
        OFT = 35,
        [PerformEnumeration("", "OVL")]
        OVL = 36,
        [PerformEnumeration("", "PHP")]
        PHP = 37,
        [PerformEnumeration("", "PIF")]
        PIF = 38,
        [PerformEnumeration("", "PL")]
        PL = 39,
        [PerformEnumeration("", "POT")]
        POT = 40,
        [PerformEnumeration("", "PRC")]
        PRC = 41,
        [PerformEnumeration("", "RAR")]
        RAR = 42,
        [PerformEnumeration("", "REG")]
        REG = 43,
        [PerformEnumeration("", "SCR")]
        SCR = 44,
        [PerformEnumeration("", "SHS")]
        SHS = 45,
        [PerformEnumeration("", "SYS")]
        SYS = 46,
        [PerformEnumeration("", "TAR")]
        TAR = 47,
        [PerformEnumeration("", "VBE")]
        VBE = 48,
        [PerformEnumeration("", "VBS")]
        VBS = 49,
        [PerformEnumeration("", "VSD")]
        VSD = 50,
        [PerformEnumeration("", "VSS")]
        VSS = 51,
        [PerformEnumeration("", "VST")]
        VST = 52,
        [PerformEnumeration("", "VXD")]
        VXD = 53,
        [PerformEnumeration("", "WML")]
        WML = 54,
        [PerformEnumeration("", "WSF")]
        WSF = 55,
        [PerformEnumeration("", "XLA")]
        XLA = 56,
        /// <summary>
        /// Z (57) has the one-letter description "Z". GetValue with "Z" matches it exactly and does
        /// not reach ZIP (58) or ZUR (59), since only whole strings compare equal.
        /// </summary>
        [PerformEnumeration("", "Z")]
        Z = 57,
        [PerformEnumeration("", "ZIP")]
        ZIP = 58,
        [PerformEnumeration("", "ZUR")]
        ZUR = 59,
        /// <summary>
        /// UnknownFile is 60, the largest value, so
        /// GetUpperBound&lt;AttachmentNonSupportedFileType&gt;() returns 60 and GetLowerBound
        /// returns 0. Its description "UNKNOWN" is also used by
        /// AttachmentNonSupportedImageFileType.UnknownImage (17); the two lookups stay apart
        /// because GetValue searches only the TEnum it is given.
        /// </summary>
        [PerformEnumeration("", "UNKNOWN")]
        UnknownFile = 60
    }

    /// <summary>
    /// Values 0 to 17 are set explicitly. Only None carries a code, "N"; the others have an empty
    /// code and their upper-case extension as description. GetValue with the Code field and "N"
    /// returns None. With "" it returns whichever image member with an empty code GetFields lists
    /// first, which is never None.
    /// </summary>
    public enum AttachmentNonSupportedImageFileType : int
    {
        /// <summary>
        /// None is 0, so it is both the default and the fallback for any unmatched lookup; here
        /// that fallback is the member named None, whereas in AttachmentNonSupportedFileType it is
        /// BAT.
        /// </summary>
        [PerformEnumeration("N", "None")]
        None = 0,
        [PerformEnumeration("", "JPG")]
        JPG = 1,
        [PerformEnumeration("", "BMP")]
        BMP = 2,
        [PerformEnumeration("", "GIF")]
        GIF = 3,
        [PerformEnumeration("", "TIF")]
        TIF = 4,
        [PerformEnumeration("", "TGA")]
        TGA = 5,
        [PerformEnumeration("", "PCX")]
        PCX = 6,
        [PerformEnumeration("", "EPS")]
        EPS = 7,
        /// <summary>
        /// ZU1 to ZU9 take the values 8 to 16 in order, each described by its own name. GetValue
        /// with "ZU1" returns ZU1 (8), while "ZU" alone matches no member and returns None.
        /// </summary>
        [PerformEnumeration("", "ZU1")]
        ZU1 = 8,
        [PerformEnumeration("", "ZU2")]
        ZU2 = 9,
        [PerformEnumeration("", "ZU3")]
        ZU3 = 10,
        [PerformEnumeration("", "ZU4")]
        ZU4 = 11,
        [PerformEnumeration("", "ZU5")]
        ZU5 = 12,
        [PerformEnumeration("", "ZU6")]
        ZU6 = 13,
        [PerformEnumeration("", "ZU7")]
        ZU7 = 14,
        [PerformEnumeration("", "ZU8")]
        ZU8 = 15,
        [PerformEnumeration("", "ZU9")]
        ZU9 = 16,
        /// <summary>
        /// UnknownImage is 17, the top of the range 0 to 17, so
        /// GetUpperBound&lt;AttachmentNonSupportedImageFileType&gt;() returns 17.
        /// </summary>
        [PerformEnumeration("", "UNKNOWN")]
	    UnknownImage = 17
    }


    /// <summary>
    /// Members number 0 to 22 by position, while their codes are two-digit strings that do not
    /// follow those numbers: AntiWhite is 0 with code "11", and None is 21 with code "88".
    /// Converting between a code and a member therefore has to go through GetAttribute and
    /// GetValue. Casting the number read from a code, e.g. (BiasMotivationType)88, gives a value
    /// with no member, and GetAttribute on it throws.
    /// </summary>
    public enum BiasMotivationType : int
    {
        /// <summary>
        /// AntiWhite is 0, so GetValue returns it for any unmatched string, for example the code
        /// "31", which no member carries; that result looks the same as a real match on "11".
        /// </summary>
        [PerformEnumeration("11", "Anti-White")]
        AntiWhite,
        [PerformEnumeration("12", "Anti-Black")]
        AntiBlack,
        [PerformEnumeration("13", "Anti-American Indian/Alaskan Native")]
        AntiAmericanIndian,
        [PerformEnumeration("14", "Anti-Asian/Pacific Islander")]
        AntiAsian,
        [PerformEnumeration("15", "Anti-Multi-Racial Group")]
        AntiMultiRacialGroup,
        /// <summary>
        /// The codes form the runs "11"–"15", "21"–"27", "32"–"33", "41"–"45" and "51"–"52", plus
        /// "88" and "99", while member values rise by one each time. AntiJewish is 5 with code
        /// "21"; GetValue matches these codes only as whole strings.
        /// </summary>
        [PerformEnumeration("21", "Anti-Jewish")]
        AntiJewish,
        [PerformEnumeration("22", "Anti-Catholic")]
        AntiCatholic,
        [PerformEnumeration("23", "Anti-Protestant")]
        AntiProtestant,
        [PerformEnumeration("24", "Anti-Islamic (Moslem)")]
        AntiIslamic_Moslem,
        [PerformEnumeration("25", "Anti-Other Religion (Buddhism, Hinduism, Shintoism, etc.)")]
        AntiOtherReligion,
        [PerformEnumeration("26", "Anti-Multi-Religious Group")]
        AntiMultiReligiousGroup,
        [PerformEnumeration("27", "Anti-Atheist/Agnostic")]
        AntiAtheistOrAgnostic,
        /// <summary>
        /// Hispanic is 12 with code "32"; its value and its code share no arithmetic relation, so
        /// neither can be derived from the other.
        /// </summary>
        [PerformEnumeration("32", "Hispanic")]
        Hispanic,
        [PerformEnumeration("33", "Other Ethnicity/National Origin")]
        OtherEthnicity,
        [PerformEnumeration("41", "Anti-Male Homosexual (Gay)")]
        AntiMaleHomosexual_Gay,
        [PerformEnumeration("42", "Anti-Female Homosexual (Lesbian)")]
        AntiFemaleHomosexual_Lesbian,
        [PerformEnumeration("43", "Anti-Homosexual (Gays and Lesbians)")]
        AntiHomosexual_GaysAndLesbians,
        [PerformEnumeration("44", "Anti-Heterosexual")]
        AntiHeterosexual,
        [PerformEnumeration("45", "Anti-Bisexual")]
        AntiBisexual,
        [PerformEnumeration("51", "Anti-Physical Disability")]
        AntiPhysicalDisability,
        [PerformEnumeration("52", "Anti-Mental Disability")]
        AntiMentalDisability,
        /// <summary>
        /// None is 21 with code "88". Despite its name it is not the fallback: an unmatched
        /// GetValue call returns AntiWhite (0).
        /// </summary>
        [PerformEnumeration("88", "None (no bias)")]
        None,
        /// <summary>
        /// Unknown is 22, the largest value, so GetUpperBound&lt;BiasMotivationType&gt;() returns
        /// 22, not 99. The bounds come from member values and never from codes.
        /// </summary>
        [PerformEnumeration("99", "Unknown (offender's motivation not known)")]
        Unknown
    }

    /// <summary>
    /// Values 0 to 3 are set explicitly, every code is empty and the descriptions are full
    /// sentences, so GetValue matches these members only through the Description field with the
    /// exact text, parentheses included. The values follow the descriptions: 1 and 3 are the
    /// read-only variants, and 2 and 3 the variants with data encryption.
    /// </summary>
    public enum BtrAccessRestrictionType : int
    {
        [PerformEnumeration("", "Requires an owner name for any access mode (no data encryption)")]
        RequireOwnerToAccess_NoDataEncryption = 0,
        [PerformEnumeration("", "Permits read-only access without an owner name (no data encryption)")]
        ReadOnlyAccessWithoutOwner_NoDataEncryption = 1,
        [PerformEnumeration("", "Requires an owner name for any access mode (with data encryption)")]
        RequireOwnerToAccess_DataEncryption = 2,
        [PerformEnumeration("", "Permits read-only access without an owner name (with data encryption)")]
        ReadOnlyAccessWithoutOwner_DataEncryption = 3
    }

    /// <summary>
    /// This enum has no attributes, so GetValue matches member names only:
    /// GetValue&lt;BtrApiVersion&gt;(PerformEnumerationAttributeField.Code, "ApiVersion7") returns
    /// ApiVersion7 whatever field is passed. GetAttribute on any member throws
    /// NullReferenceException, because no attributed field exists to read. The same holds for every
    /// Btr* enum below.
    /// </summary>
    public enum BtrApiVersion : int
    {
        /// <summary>
        /// ApiVersionUnknown is 0, so a BtrApiVersion that was never assigned reads as
        /// ApiVersionUnknown.
        /// </summary>
        ApiVersionUnknown = 0,
        /// <summary>
        /// ApiVersion6 is 1 and ApiVersion7 is 2. The digit in a name is not its value, so
        /// (int)BtrApiVersion.ApiVersion7 is 2.
        /// </summary>
        ApiVersion6,
        ApiVersion7
    }

    /// <summary>
    /// The eight base members from None to Char number 0 to 7 by position. Every later name is an
    /// alias set to one of them, so BtrDataType has many names but only eight values.
    /// Enum.GetValues returns one entry per name, so a loop over it meets the same value several
    /// times, and ToString on a shared value returns one of its names without saying which.
    /// </summary>
    public enum BtrDataType : int
    {
        None,
        UniqueIdentifier,
        Integer,
        VarChar,
        LongVarChar,
        Bit,
        DateTime,
        /// <summary>
        /// Char is 7, the largest value and the only base member without an alias, so
        /// GetUpperBound&lt;BtrDataType&gt;() returns 7 and ToString on it gives "Char".
        /// </summary>
        Char,
        // The same members under the names that _BaseMailObject switches on and that the mail
        // record objects return for their fields (16-byte ids, 4-byte integers, 8-byte date-times,
        // text, flag bits).
        btrGuid = UniqueIdentifier, btrLongInteger = Integer, btrString = VarChar, btrBoolean = Bit,
        /// <summary>
        /// btrDateTime takes DateTime's value, 6, which it shares with Currency, DoubleFloat and
        /// Btr_STRINGTYPE_NULL below.
        /// </summary>
        btrDateTime = DateTime,
        /// <summary>
        /// String, StringZ, ZString and Btr_CHARTYPE on the next line are all 1, the value of
        /// UniqueIdentifier and btrGuid. A switch over BtrDataType may hold only one case label per
        /// value, so case BtrDataType.String and case BtrDataType.UniqueIdentifier cannot both
        /// appear in one switch; it does not compile.
        /// </summary>
        String = UniqueIdentifier, StringZ = UniqueIdentifier, ZString = UniqueIdentifier,
        Btr_CHARTYPE = UniqueIdentifier,
        /// <summary>
        /// Short, TinyInt, NullTerminatedString and Btr_STRINGTYPE are 2, the same as Integer and
        /// btrLongInteger, so testing a value against any of these names is true for every 2.
        /// </summary>
        Short = Integer, TinyInt = Integer, NullTerminatedString = Integer, Btr_STRINGTYPE = Integer,
        /// <summary>
        /// StringFixed and StringColl are 3 like VarChar, Longword is 4 like LongVarChar, and
        /// BitField is 5 like Bit. Aliases refer to base members by name, so inserting a new base
        /// member above Bit would shift Bit and its aliases along with it.
        /// </summary>
        StringFixed = VarChar, StringColl = VarChar, Longword = LongVarChar, BitField = Bit,
        /// <summary>
        /// Currency, DoubleFloat and Btr_STRINGTYPE_NULL are 6, DateTime's value, so each one
        /// equals btrDateTime and DateTime in any comparison, and Enum.Parse on any of them returns
        /// 6.
        /// </summary>
        Currency = DateTime, DoubleFloat = DateTime, Btr_STRINGTYPE_NULL = DateTime,
        /// <summary>
        /// Unknown, Null and Btr_UNKNOWN are 0 like None, so default(BtrDataType) equals all four
        /// names and a field that was never assigned compares equal to each of them.
        /// </summary>
        Unknown = None, Null = None, Btr_UNKNOWN = None
    }

    /// <summary>
    /// EngineUnknown is 0, so a BtrEngineType that was never assigned reads as EngineUnknown; the
    /// other two members are 1 and 2.
    /// </summary>
    public enum BtrEngineType : int
    {
        EngineUnknown = 0,
        EngineWorkstation = 1,
        EngineClient = 2
    }

    /// <summary>
    /// There are only three distinct values: AccessNormal 0, AccessReadOnly -2 and AccessExclusive
    /// -4; every other name is an alias of one of them. What a name passes on is set by its
    /// initializer, not by its wording. Enum.GetValues orders values by their unsigned bits, so the
    /// many 0 entries come first, then -4, then -2; GetLowerBound&lt;BtrFileMode&gt;() still
    /// returns -4 and GetUpperBound returns 0.
    /// </summary>
    public enum BtrFileMode : int
    {
        /// <summary>
        /// AccessNormal is 0, which is also default(BtrFileMode), so a mode that was never set
        /// passes as AccessNormal and as every 0 alias below.
        /// </summary>
        AccessNormal = 0,
        /// <summary>
        /// NoCache and BtrerOVERLAP are 0. An enum value holds only the integer, so code that
        /// receives NoCache cannot tell it from AccessNormal.
        /// </summary>
        NoCache = AccessNormal, BtrerOVERLAP = AccessNormal,
        /// <summary>
        /// AccessReadOnly and AccessExclusive are negative, so a test such as mode &lt;
        /// BtrFileMode.AccessNormal is true for both and mode &gt;= BtrFileMode.AccessNormal is
        /// false for both.
        /// </summary>
        AccessReadOnly = -2,
        AccessExclusive = -4,
        /// <summary>
        /// AutoLockingNowaitReadOnly and Read_Only take AccessReadOnly's value, -2.
        /// </summary>
        AutoLockingNowaitReadOnly = AccessReadOnly, Read_Only = AccessReadOnly,
        // The same members under the other names that the data access classes use.
        ANY_MODE = AccessNormal, Absolute_Normal = AccessNormal, AccelCreateOrOpen = AccessNormal,
        AccelNormal = AccessNormal, AccelOrNormal = AccessNormal, AccelReadWrite = AccessNormal,
        AlwaysOpen = AccessNormal, AsNeeded = AccessNormal, AutoDetect = AccessNormal, Automatic = AccessNormal,
        BTNTSQLMgnNormal = AccessNormal, BTRV_SINGLE_USER = AccessNormal, BTR_FILE_MODE_NORMAL = AccessNormal,
        BTR_FILE_NORMAL = AccessNormal, BTR_NORMAL = AccessNormal, BTR_OPEN_MODE_NORMAL = AccessNormal,
        BTR_TRANSACTION_MODE = AccessNormal, Both = AccessNormal, BtrNormal = AccessNormal,
        BtrOpNormal = AccessNormal, BtrOpen = AccessNormal, BtrOpenNormal = AccessNormal, BtrReadOnly = AccessNormal,
        BtrVarFileNormal = AccessNormal, BtrieveAccessMode_Normal = AccessNormal,
        BtrieveFileAutouBreak = AccessNormal, CLOSED = AccessNormal, ClosedNormal = AccessNormal,
        Common = AccessNormal, CreateOrOpen = AccessNormal, Default = AccessNormal, DefaultMode = AccessNormal,
        DefaultSharedFile = AccessNormal, EnsureExists = AccessNormal, ExclusiveKey = AccessNormal,
        ExclusiveNormal = AccessNormal, ExclusiveNormalRO = AccessNormal, ExclusiveWrite = AccessNormal,
        /// <summary>
        /// ToString on 0 returns one of the dozens of names equal to it, with no fixed rule for
        /// which, so writing a BtrFileMode out by name does not bring back the name that was set,
        /// although Enum.Parse of that text still yields 0.
        /// </summary>
        FileOpenNormal = AccessNormal, File_Mode_Normal = AccessNormal, GetSingleRecord = AccessNormal,
        Great = AccessNormal, LOCKED = AccessNormal, Make = AccessNormal, Multi_Read_and_Write = AccessNormal,
        MultipleReaders = AccessNormal, NORMAL = AccessNormal, NORMAL_FILE = AccessNormal, NORMAL_MODE = AccessNormal,
        Network = AccessNormal, NioNormal = AccessNormal, NonAccelerated = AccessNormal, NonExclusive = AccessNormal,
        Normal = AccessNormal, NormalAcceleratedReadOnly = AccessNormal, NormalAccess = AccessNormal,
        NormalBiasedIO = AccessNormal, NormalBufferedReadWrite = AccessNormal,
        NormalContinuousOperation = AccessNormal, NormalDBFile = AccessNormal, NormalGet = AccessNormal,
        NormalIO = AccessNormal, NormalMode = AccessNormal, NormalMultiUser = AccessNormal,
        NormalReadWrite = AccessNormal, NormalUnaccelerated = AccessNormal, NormalUnbuf = AccessNormal,
        NormalUnlocked = AccessNormal, NormalWithAcceleratedOpen = AccessNormal, Normal_Mode = AccessNormal,
        Normal_ReadWrite = AccessNormal, Normal_TsOff = AccessNormal, Offline = AccessNormal, OneShot = AccessNormal,
        Open = AccessNormal, OpenAcceleratedNormal = AccessNormal, OpenForRead = AccessNormal,
        /// <summary>
        /// A switch on BtrFileMode can have at most three value cases, one each for 0, -2 and -4. A
        /// second case for any name on these lines repeats the 0 label and does not compile.
        /// </summary>
        OpenNormal = AccessNormal, POOLED = AccessNormal, READ_WRITE = AccessNormal, RO = AccessNormal,
        Read = AccessNormal, ReadOnly = AccessNormal, ReadOnlyBuffered = AccessNormal, ReadWrite = AccessNormal,
        ReadWriteAccessMode = AccessNormal, ReadWriteNoLockingNoCreate = AccessNormal, ReadWriteNoWait = AccessNormal,
        ReadWriteNonExclusive = AccessNormal, ReadWriteNotExclusive = AccessNormal,
        ReadWriteOrCreateIfNotExists = AccessNormal, ReadWriteWait = AccessNormal, Read_Only_autoclose = AccessNormal,
        Reader = AccessNormal, Share = AccessNormal, Shared = AccessNormal, SharedReadWrite = AccessNormal,
        Standard = AccessNormal, Trans_Normal = AccessNormal, Undefined = AccessNormal, Unknown = AccessNormal,
        UnloggedReadWrite = AccessNormal, Unspecified = AccessNormal, UseExisting = AccessNormal,
        UseFileFlags = AccessNormal, VariableLength = AccessNormal, WaitIfLocked = AccessNormal,
        WaitLock = AccessNormal, __Era = AccessNormal, btrfileModeNormal = AccessNormal, dfltmode = AccessNormal,
        emNormal = AccessNormal, forNormal = AccessNormal, bamNormal = AccessNormal, zalveroAutoUnlockMode = AccessNormal,
        SingleFileMode = AccessNormal, INP = AccessNormal,
        /// <summary>
        /// BM_READONLY, FileIsReadOnly and Readonly on the next line are -2, the same as
        /// AccessReadOnly.
        /// </summary>
        BM_READONLY = AccessReadOnly, FileIsReadOnly = AccessReadOnly,
        Readonly = AccessReadOnly,
        /// <summary>
        /// EXCLUSIVE is -4 like AccessExclusive; FILE_MODE_SHARED_READ_WRITE and ModeNormal on this
        /// line are 0.
        /// </summary>
        EXCLUSIVE = AccessExclusive, FILE_MODE_SHARED_READ_WRITE = AccessNormal, ModeNormal = AccessNormal,
        BtrieveModeAccelerated = AccessNormal, SHARED = AccessNormal, ReadRegardlessOfLock = AccessNormal, Retry = AccessNormal,
        /// <summary>
        /// The remaining names through bfmNORMAL are 0. Enum.GetNames lists every name, so its
        /// length counts names rather than modes.
        /// </summary>
        ExclusiveCreate = AccessNormal,
        bfmNORMAL = AccessNormal
    }

    /// <summary>
    /// Values are set explicitly and skip 12, 13 and 16. A cast such as (BtrKeyExtendedType)12
    /// still yields a value, but Enum.IsDefined returns false for it and ToString returns "12".
    /// With no aliases each defined value has exactly one name, so ToString and Enum.Parse
    /// round-trip.
    /// </summary>
    public enum BtrKeyExtendedType : int
    {
        /// <summary>
        /// String is 0, so a BtrKeyExtendedType that was never assigned reads as String.
        /// </summary>
        String = 0,
        Integer = 1,
        Float = 2,
        Date = 3,
        Time = 4,
        Decimal = 5,
        Money = 6,
        Logical = 7,
        Numerical = 8,
        BFloat = 9,
        LString = 10,
        ZString = 11,
        /// <summary>
        /// UnsignedBinary jumps to 14 after ZString's 11; a member added after ZString without an
        /// initializer would take 12, one of the skipped values.
        /// </summary>
        UnsignedBinary = 14,
        AutoIncrement = 15,
        /// <summary>
        /// Numericsts is 17, so GetUpperBound&lt;BtrKeyExtendedType&gt;() returns 17 and
        /// GetLowerBound returns 0.
        /// </summary>
        Numericsts = 17
    }

    /// <summary>
    /// Base members carry explicit values from -1 to 400 with gaps, and all later names are aliases
    /// set to a base member. Because each base value is written out, inserting a base member
    /// renumbers nothing else. ToString on a shared value returns one of its names without a fixed
    /// rule, so text made from it may not be the name the caller wrote.
    /// </summary>
    public enum BtrOpCode : int
    {
        /// <summary>
        /// None is -1, not 0: default(BtrOpCode) is Open (0), so an op-code field that was never
        /// set compares equal to Open and not to None. GetLowerBound&lt;BtrOpCode&gt;() returns -1.
        /// </summary>
        None = -1,
        Open = 0,
        Close = 1,
        Insert = 2,
        Update = 3,
        Delete = 4,
        GetEqual = 5,
        GetNext = 6,
        GetPrevious = 7,
        GetGreater = 8,
        GetGreaterOrEqual = 9,
        GetLessThan = 10,
        GetLessThanOrEqual = 11,
        GetFirst = 12,
        GetLast = 13,
        Create = 14,
        Stat = 15,
        /// <summary>
        /// SetDirectory is 17 and 16 has no name, so (BtrOpCode)16 is not defined and its ToString
        /// is "16".
        /// </summary>
        SetDirectory = 17,
        GetDirectory = 18,
        BeginTransaction = 19,
        EndTransaction = 20,
        AbortTransaction = 21,
        GetPosition = 22,
        /// <summary>
        /// GetDirectChunk and GetDirectRecord are both 23. Either name passes the same integer, and
        /// a switch can hold only one of them as a case label.
        /// </summary>
        GetDirectChunk = 23,
        GetDirectRecord = 23,
        StepNext = 24,
        StopNow = 25,
        Version = 26,
        Unlock = 27,
        Reset = 28,
        SetOwner = 29,
        ClearOwner = 30,
        CreateIndex = 31,
        DropIndex = 32,
        StepFirst = 33,
        StepLast = 34,
        StepPrevious = 35,
        GetNextExtended = 36,
        GetPreviousExtended = 37,
        StepNextExtended = 38,
        StepPreviousExtended = 39,
        InsertExtended = 40,
        /// <summary>
        /// ContinuousOperation is 42. The numbers 41, 43, 46 to 49, 51 and 52 have no member, so
        /// casting them gives undefined values.
        /// </summary>
        ContinuousOperation = 42,
        GetByPercentage = 44,
        FindPercentage = 45,
        GetKey = 50,
        UpdateChunk = 53,
        /// <summary>
        /// The four lock members are 100, 200, 300 and 400, set explicitly. They are the largest
        /// values, so GetUpperBound&lt;BtrOpCode&gt;() returns 400.
        /// </summary>
        SingleRecordWaitLock = 100,
        SingleRecordLock = 200,
        MultiRecordWaitLock = 300,
        MultiRecordLock = 400,
        // The same members under the other names that the data access classes use.
        UpdateKeyOnFly = CreateIndex,
        /// <summary>
        /// Every name from here through subGetEqual is 5, GetEqual's value, so testing op ==
        /// BtrOpCode.Eq is the same test as op == BtrOpCode.GetEqual.
        /// </summary>
        BTR_EQUAL_OPERATION = GetEqual, BTR_OP_GET_EQUAL = GetEqual, B_GETEQUAL = GetEqual, B_GET_EQUAL = GetEqual,
        B_Get_Equal = GetEqual, B_OPER_GET_EQUAL = GetEqual, B_OP_GET_EQUAL = GetEqual, BtrGetEqual = GetEqual,
        BtrOpGetEqual = GetEqual, BtrieveGetEqual = GetEqual, BtrievePetCode_GetEqual = GetEqual,
        BtrvGetEqual = GetEqual, Btrv_GetEqual = GetEqual, DbEqual = GetEqual, DirectRetrieveEqual = GetEqual,
        Eq = GetEqual, Equal = GetEqual, EqualKey = GetEqual, EqualSearch = GetEqual, Equals = GetEqual,
        ExactEqual = GetEqual, GE = GetEqual, GET_EQUAL = GetEqual, Get = GetEqual, GetByKeyEqual = GetEqual,
        GetDirectEqual = GetEqual, GetEQ = GetEqual, GetEq = GetEqual, GetEqualOrExact = GetEqual,
        GetEqualRecord = GetEqual, GetEqualTo = GetEqual, GetEqual_Key = GetEqual, GetMember_Equal = GetEqual,
        GetPositionalEqual = GetEqual, Get_Eq = GetEqual, Get_Equal = GetEqual, Get_GetEqual = GetEqual,
        KeyEqualsValue = GetEqual, OpGetRecordWithBias = GetEqual, ReadEqual = GetEqual, RecordEqual = GetEqual,
        RecordGetEqual = GetEqual, Share_Accessed_GetEqual = GetEqual, StepMultiKeyEqual = GetEqual,
        __GetEqual = GetEqual, btGetEqual = GetEqual, btrOpGetEqual = GetEqual, eBtrOpCodeGetEqual = GetEqual,
        emOpGetEqual = GetEqual, subGetEqual = GetEqual,
        /// <summary>
        /// Names from here through subGetFirst are 12, GetFirst's value, except GetFirstExtended,
        /// GetFirstMove, GetFirstRecordByPhysicalSequenceInDatFile, GetFirstSeq and
        /// ReadFirstRecordUsingCurrentKeyPath, which are 33, StepFirst's value. A name's prefix
        /// alone does not give its value.
        /// </summary>
        BTR_FIRST_OPERATION = GetFirst, BTR_OP_GET_FIRST = GetFirst, B_GETFIRST = GetFirst, B_GET_FIRST = GetFirst,
        B_Get_First = GetFirst, B_OPER_GET_FIRST = GetFirst, B_OP_GET_FIRST = GetFirst, BtrGetFirst = GetFirst,
        BtrOpGetFirst = GetFirst, BtrieveGetFirst = GetFirst, BtrievePetCode_GetFirst = GetFirst,
        BtrvGetFirst = GetFirst, Btrv_GetFirst = GetFirst, DbFirst = GetFirst, DirectRetrieveFirst = GetFirst,
        First = GetFirst, FirstKey = GetFirst, FirstRecord = GetFirst, GET_FIRST = GetFirst, GF = GetFirst,
        GetDirectFirst = GetFirst, GetFirstExtended = StepFirst, GetFirstInKeyPath = GetFirst, GetFirstKey = GetFirst,
        GetFirstMove = StepFirst, GetFirstRecord = GetFirst, GetFirstRecordByPhysicalSequenceInDatFile = StepFirst,
        GetFirstSeq = StepFirst, GetFirst_Key = GetFirst, GetKeyFirst = GetFirst, GetMember_First = GetFirst,
        GetPositionalFirst = GetFirst, Get_First = GetFirst, Get_GetFirst = GetFirst, OpGetFirstRecord = GetFirst,
        ReadFirst = GetFirst, ReadFirstRecordUsingCurrentKeyPath = StepFirst, RecordGetFirst = GetFirst,
        Share_Accessed_GetFirst = GetFirst, __GetFirst = GetFirst, btGetFirst = GetFirst, btrOpGetFirst = GetFirst,
        eBtrOpCodeGetFirst = GetFirst, emOpGetFirst = GetFirst, subGetFirst = GetFirst,
        /// <summary>
        /// Every name from here through subGetGreater is 8, GetGreater's value.
        /// </summary>
        BTR_GREATER_THAN_OPERATION = GetGreater, BTR_OP_GET_GREATER = GetGreater, B_GETGREATER = GetGreater,
        B_GET_GREATER = GetGreater, B_GET_GT = GetGreater, B_Get_Greater = GetGreater,
        B_OPER_GET_GREATER = GetGreater, B_OP_GET_GREATER = GetGreater, BtrGetGT = GetGreater,
        BtrGetGreater = GetGreater, BtrOpGetGreater = GetGreater, BtrieveGetGreater = GetGreater,
        BtrievePetCode_GetGreater = GetGreater, BtrvGetGT = GetGreater, BtrvGetGreater = GetGreater,
        Btrv_GetGreater = GetGreater, DbGrtr = GetGreater, DirectRetrieveGreater = GetGreater,
        GET_GREATER = GetGreater, GET_GREATER_THAN = GetGreater, GG = GetGreater, GT = GetGreater,
        GetByKeyGreater = GetGreater, GetDirectGreater = GetGreater, GetGT = GetGreater,
        GetGreaterRecord = GetGreater, GetGreaterThan = GetGreater, GetGreater_Key = GetGreater,
        GetGreatorThan = GetGreater, GetGrt = GetGreater, GetGt = GetGreater, GetGtr = GetGreater,
        GetMember_Greater = GetGreater, GetPositionalGreater = GetGreater, Get_GetGreater = GetGreater,
        Get_Greater = GetGreater, Get_Greater_Than = GetGreater, Get_Gt = GetGreater, Greater = GetGreater,
        GreaterKey = GetGreater, GreaterThan = GetGreater, GreaterThanKey = GetGreater, Gt = GetGreater,
        KeyGreaterThanValue = GetGreater, OpGetGreaterThan = GetGreater, ReadGreater = GetGreater,
        RecordGetGreater = GetGreater, Share_Accessed_GetGreater = GetGreater, StepMultiKeyGreater = GetGreater,
        __GetGreater = GetGreater, btGetGreater = GetGreater, btrOpGetGreater = GetGreater,
        eBtrOpCodeGetGreater = GetGreater, emOpGetGreater = GetGreater, subGetGreater = GetGreater,
        /// <summary>
        /// Every name from here through subGetGreaterOrEqual is 9, GetGreaterOrEqual's value;
        /// GetEqualOrGreater and GetNotLess are among them, not among the 5s.
        /// </summary>
        BTR_GREATER_THAN_OR_EQUAL_OPERATION = GetGreaterOrEqual, BTR_OP_GET_GREATEROREQUAL = GetGreaterOrEqual,
        BTR_OP_GET_GREATER_OR_EQUAL = GetGreaterOrEqual, B_GETGREATEROREQUAL = GetGreaterOrEqual,
        B_GET_GE = GetGreaterOrEqual, B_GET_GREATER_OR_EQUAL = GetGreaterOrEqual,
        B_Get_Greater_Or_Equal = GetGreaterOrEqual, B_OPER_GET_GREATERTHAN_OR_EQUAL = GetGreaterOrEqual,
        B_OP_GET_GTE = GetGreaterOrEqual, BtrGetGE = GetGreaterOrEqual, BtrGetGreatOrEq = GetGreaterOrEqual,
        BtrGetGreaterEqual = GetGreaterOrEqual, BtrGetGreaterOrEqual = GetGreaterOrEqual,
        BtrOpGetGreaterOrEqual = GetGreaterOrEqual, BtrieveGetGreaterThanOrEqual = GetGreaterOrEqual,
        BtrievePetCode_GetGreaterOrEqual = GetGreaterOrEqual, BtrvGetGE = GetGreaterOrEqual,
        BtrvGetGreaterOrEqual = GetGreaterOrEqual, Btrv_GetGreaterOrEqual = GetGreaterOrEqual,
        DbGrtrOrEqual = GetGreaterOrEqual, DirectRetrieveGreaterOrEqual = GetGreaterOrEqual,
        GET_GREATER_OR_EQUAL = GetGreaterOrEqual, GET_GREATER_OR_EQUAL_TO = GetGreaterOrEqual,
        GET_GREATER_THAN_OR_EQUAL = GetGreaterOrEqual, GET_GTEQ = GetGreaterOrEqual, GK = GetGreaterOrEqual,
        Ge = GetGreaterOrEqual, GetByKeyGreaterOrEqual = GetGreaterOrEqual,
        GetDirectGreaterOrEqual = GetGreaterOrEqual, GetEqualOrGreater = GetGreaterOrEqual, GetGE = GetGreaterOrEqual,
        GetGEqual = GetGreaterOrEqual, GetGeq = GetGreaterOrEqual, GetGrEq = GetGreaterOrEqual,
        GetGreatOrEqual = GetGreaterOrEqual, GetGreaterEqual = GetGreaterOrEqual, GetGreaterOrEq = GetGreaterOrEqual,
        GetGreaterOrEqualRecord = GetGreaterOrEqual, GetGreaterThanOrEqual = GetGreaterOrEqual,
        GetGreaterThanOrEqual_Key = GetGreaterOrEqual, GetGreaterorEqual = GetGreaterOrEqual,
        GetGtEq = GetGreaterOrEqual, GetGtOrEq = GetGreaterOrEqual, GetGtOrEqual = GetGreaterOrEqual,
        GetGtrOrEqual = GetGreaterOrEqual, GetMember_GreaterThanOrEqual = GetGreaterOrEqual,
        GetNotLess = GetGreaterOrEqual, GetPositionalGreaterOrEqual = GetGreaterOrEqual,
        Get_GT_or_EQ = GetGreaterOrEqual, Get_Ge = GetGreaterOrEqual, Get_GetGreaterOrEqual = GetGreaterOrEqual,
        Get_GreaterOrEqual = GetGreaterOrEqual, Get_GreaterThanOrEqual = GetGreaterOrEqual,
        Get_Greater_Or_Equal = GetGreaterOrEqual, Get_Greater_Than_Or_Equal = GetGreaterOrEqual,
        Get_Greater_or_Equal = GetGreaterOrEqual, GreaterEqual = GetGreaterOrEqual,
        GreaterOrEqKey = GetGreaterOrEqual, GreaterOrEqual = GetGreaterOrEqual, GreaterOrEqualKey = GetGreaterOrEqual,
        GreaterThanEqualKey = GetGreaterOrEqual, GreaterThanOrEqual = GetGreaterOrEqual,
        KeyEqualsOrGreaterThanValue = GetGreaterOrEqual, OpGetGreaterThanOrEqual = GetGreaterOrEqual,
        ReadGreaterOrEqual = GetGreaterOrEqual, RecordGetGreaterOrEqual = GetGreaterOrEqual,
        Share_Accessed_GetGreaterOrEqual = GetGreaterOrEqual, StepMultiKeyGreaterOrEqual = GetGreaterOrEqual,
        __GetGreaterOrEqual = GetGreaterOrEqual, btGetGreaterOrEqual = GetGreaterOrEqual,
        btrOpGetGreaterOrEqual = GetGreaterOrEqual, eBtrOpCodeGetGreaterOrEqual = GetGreaterOrEqual,
        emOpGetGreaterOrEqual = GetGreaterOrEqual, subGetGreaterOrEqual = GetGreaterOrEqual,
        /// <summary>
        /// Names from here through subGetLast are 13, GetLast's value, except GetLastExtended,
        /// GetLastMove, GetLastRecordByPhysicalSequenceInDatFile, GetLastSeq, GetPositionLast and
        /// ReadLastRecordUsingCurrentKeyPath, which are 34, StepLast's value.
        /// </summary>
        BTR_LAST_OPERATION = GetLast, BTR_OP_GET_LAST = GetLast, B_GETLAST = GetLast, B_GET_LAST = GetLast,
        B_Get_Last = GetLast, B_OPER_GET_LAST = GetLast, B_OP_GET_LAST = GetLast, BtrGetLast = GetLast,
        BtrOpGetLast = GetLast, BtrieveGetLast = GetLast, BtrievePetCode_GetLast = GetLast, BtrvGetLast = GetLast,
        Btrv_GetLast = GetLast, DbLast = GetLast, DirectRetrieveLast = GetLast, GET_LAST = GetLast, GL = GetLast,
        GetDirectLast = GetLast, GetGetLast = GetLast, GetKeyLast = GetLast, GetLastExtended = StepLast,
        GetLastInKeyPath = GetLast, GetLastKey = GetLast, GetLastMove = StepLast, GetLastRecord = GetLast,
        GetLastRecordByPhysicalSequenceInDatFile = StepLast, GetLastSeq = StepLast, GetLast_Key = GetLast,
        GetMember_Last = GetLast, GetPositionLast = StepLast, GetPositionalLast = GetLast, Get_GetLast = GetLast,
        Get_Last = GetLast, Last = GetLast, LastKey = GetLast, LastRecord = GetLast, OpGetLastRecord = GetLast,
        ReadLast = GetLast, ReadLastRecordUsingCurrentKeyPath = StepLast, RecordGetLast = GetLast,
        Share_Accessed_GetLast = GetLast, __GetLast = GetLast, btGetLast = GetLast, btrOpGetLast = GetLast,
        eBtrOpCodeGetLast = GetLast, emOpGetLast = GetLast, subGetLast = GetLast,
        /// <summary>
        /// Every name from here through subGetLess is 10, GetLessThan's value.
        /// </summary>
        BTR_LESS_THAN_OPERATION = GetLessThan, BTR_OP_GET_LESS = GetLessThan, B_GETLESS = GetLessThan,
        B_GET_LESS = GetLessThan, B_GET_LT = GetLessThan, B_Get_Less = GetLessThan,
        B_OPER_GET_LESS_THAN = GetLessThan, B_OP_GET_LESS = GetLessThan, BtrGetLT = GetLessThan,
        BtrGetLess = GetLessThan, BtrOpGetLess = GetLessThan, BtrieveGetLess = GetLessThan,
        BtrievePetCode_GetLess = GetLessThan, BtrvGetLT = GetLessThan, BtrvGetLess = GetLessThan,
        Btrv_GetLess = GetLessThan, DbLess = GetLessThan, DirectRetrieveLess = GetLessThan, GET_LESS = GetLessThan,
        GET_LESS_THAN = GetLessThan, GN = GetLessThan, GetByKeyLess = GetLessThan, GetDirectLess = GetLessThan,
        GetLT = GetLessThan, GetLess = GetLessThan, GetLessRecord = GetLessThan, GetLess_Key = GetLessThan,
        GetLt = GetLessThan, GetMember_LessThan = GetLessThan, GetPositionalLess = GetLessThan,
        Get_GetLess = GetLessThan, Get_Less = GetLessThan, Get_Less_Than = GetLessThan, Get_Lt = GetLessThan,
        KeyLessThanValue = GetLessThan, LT = GetLessThan, Less = GetLessThan, LessKey = GetLessThan,
        LessThan = GetLessThan, LessThanKey = GetLessThan, Lt = GetLessThan, OpGetLessThan = GetLessThan,
        ReadLess = GetLessThan, RecordGetLess = GetLessThan, Share_Accessed_GetLess = GetLessThan,
        StepMultiKeyLess = GetLessThan, __GetLess = GetLessThan, btGetLess = GetLessThan, btrOpGetLess = GetLessThan,
        eBtrOpCodeGetLess = GetLessThan, emOpGetLess = GetLessThan, subGetLess = GetLessThan,
        /// <summary>
        /// Every name from here through subGetLessOrEqual is 11, GetLessThanOrEqual's value;
        /// GetEqualOrLess is among them.
        /// </summary>
        BTR_LESS_THAN_OR_EQUAL_OPERATION = GetLessThanOrEqual, BTR_OP_GET_LESSOREQUAL = GetLessThanOrEqual,
        BTR_OP_GET_LESS_OR_EQUAL = GetLessThanOrEqual, B_GETLESSOREQUAL = GetLessThanOrEqual,
        B_GET_LE = GetLessThanOrEqual, B_GET_LESS_OR_EQUAL = GetLessThanOrEqual,
        B_Get_Less_Or_Equal = GetLessThanOrEqual, B_OPER_GET_LESS_THAN_OR_EQUAL = GetLessThanOrEqual,
        B_OP_GET_LTE = GetLessThanOrEqual, BtrGetLE = GetLessThanOrEqual, BtrGetLessEqual = GetLessThanOrEqual,
        BtrGetLessOrEq = GetLessThanOrEqual, BtrGetLessOrEqual = GetLessThanOrEqual,
        BtrOpGetLessOrEqual = GetLessThanOrEqual, BtrieveGetLessThanOrEqual = GetLessThanOrEqual,
        BtrievePetCode_GetLessOrEqual = GetLessThanOrEqual, BtrvGetLE = GetLessThanOrEqual,
        BtrvGetLessOrEqual = GetLessThanOrEqual, Btrv_GetLessOrEqual = GetLessThanOrEqual,
        DbLessOrEqual = GetLessThanOrEqual, DirectRetrieveLessOrEqual = GetLessThanOrEqual,
        GET_LESS_OR_EQUAL = GetLessThanOrEqual, GET_LESS_OR_EQUAL_TO = GetLessThanOrEqual,
        GET_LESS_THAN_OR_EQUAL = GetLessThanOrEqual, GET_LTEQ = GetLessThanOrEqual, GQ = GetLessThanOrEqual,
        GetByKeyLessOrEqual = GetLessThanOrEqual, GetDirectLessOrEqual = GetLessThanOrEqual,
        GetEqualOrLess = GetLessThanOrEqual, GetLE = GetLessThanOrEqual, GetLEqual = GetLessThanOrEqual,
        GetLeq = GetLessThanOrEqual, GetLessEq = GetLessThanOrEqual, GetLessOrEq = GetLessThanOrEqual,
        GetLessOrEqual = GetLessThanOrEqual, GetLessOrEqualRecord = GetLessThanOrEqual,
        GetLessThanOrEqual_Key = GetLessThanOrEqual, GetLessorEqual = GetLessThanOrEqual,
        GetLsEq = GetLessThanOrEqual, GetLsOrEqual = GetLessThanOrEqual, GetLtOrEq = GetLessThanOrEqual,
        GetMember_LessThanOrEqual = GetLessThanOrEqual, GetPositionalLessOrEqual = GetLessThanOrEqual,
        Get_GetLessOrEqual = GetLessThanOrEqual, Get_LT_or_EQ = GetLessThanOrEqual, Get_Le = GetLessThanOrEqual,
        Get_LessOrEqual = GetLessThanOrEqual, Get_LessThanOrEqual = GetLessThanOrEqual,
        Get_Less_Or_Equal = GetLessThanOrEqual, Get_Less_Than_Or_Equal = GetLessThanOrEqual,
        Get_Less_or_Equal = GetLessThanOrEqual, Get_LessthanOrEqual = GetLessThanOrEqual,
        KeyLessThanOrEqualsValue = GetLessThanOrEqual, Le = GetLessThanOrEqual, LessEqual = GetLessThanOrEqual,
        LessOrEqKey = GetLessThanOrEqual, LessOrEqual = GetLessThanOrEqual, LessOrEqualKey = GetLessThanOrEqual,
        LessThanEqualKey = GetLessThanOrEqual, LessThanOrEqual = GetLessThanOrEqual,
        OpGetLessThanOrEqual = GetLessThanOrEqual, ReadLessOrEqual = GetLessThanOrEqual,
        RecordGetLessOrEqual = GetLessThanOrEqual, Share_Accessed_GetLessOrEqual = GetLessThanOrEqual,
        StepMultiKeyLessOrEqual = GetLessThanOrEqual, __GetLessOrEqual = GetLessThanOrEqual,
        btGetLessOrEqual = GetLessThanOrEqual, btrOpGetLessOrEqual = GetLessThanOrEqual,
        eBtrOpCodeGetLessOrEqual = GetLessThanOrEqual, emOpGetLessOrEqual = GetLessThanOrEqual,
        subGetLessOrEqual = GetLessThanOrEqual,
        /// <summary>
        /// Names from here through subGetNext are 6, GetNext's value, except GetNextMove,
        /// GetNextRecordByPhysicalSequenceInDatFile, GetNextSeq and
        /// ReadNextRecordUsingCurrentKeyPath, which are 24, StepNext's value.
        /// </summary>
        BTR_NEXT_OPERATION = GetNext, BTR_OP_GET_NEXT = GetNext, B_GETNEXT = GetNext, B_GET_NEXT = GetNext,
        B_Get_Next = GetNext, B_OPER_GET_NEXT = GetNext, B_OP_GET_NEXT = GetNext, BtrGetNext = GetNext,
        BtrOpGetNext = GetNext, BtrieveGetNext = GetNext, BtrievePetCode_GetNext = GetNext, BtrvGetNext = GetNext,
        Btrv_GetNext = GetNext, DbNext = GetNext, DirectRetrieveNext = GetNext, FindNext = GetNext,
        FindNextRecord = GetNext, GET_NEXT = GetNext, GET_NEXT_RECORD = GetNext, GetDirectNext = GetNext,
        GetMember_Next = GetNext, GetNextKey = GetNext, GetNextKeyed = GetNext, GetNextMove = StepNext,
        GetNextRecord = GetNext, GetNextRecordByPhysicalSequenceInDatFile = StepNext, GetNextSeq = StepNext,
        GetNextSpecificKey = GetNext, GetNextUsingKey = GetNext, GetNext_Key = GetNext, Get_GetNext = GetNext,
        Get_Next = GetNext, KeyGreaterThanValueAlt = GetNext, Next = GetNext, NextKey = GetNext, NextRecord = GetNext,
        OpGetNextRecord = GetNext, ReadNext = GetNext, ReadNextRecordUsingCurrentKeyPath = StepNext,
        RecordGetNext = GetNext, Share_Accessed_GetNext = GetNext, __GetNext = GetNext, btGetNext = GetNext,
        btrOpGetNext = GetNext, eBtrOpCodeGetNext = GetNext, emOpGetNext = GetNext, subGetNext = GetNext,
        /// <summary>
        /// Names from here through subGetPrevious are 7, GetPrevious's value, except
        /// GetPositionPrevious, GetPreviousMove, GetPreviousRecordByPhysicalSequenceInDatFile,
        /// GetPreviousSeq and ReadPreviousRecordUsingCurrentKeyPath, which are 35, StepPrevious's
        /// value.
        /// </summary>
        BTR_OP_GET_PREVIOUS = GetPrevious, BTR_PREVIOUS_OPERATION = GetPrevious, B_GETPREVIOUS = GetPrevious,
        B_GET_PREV = GetPrevious, B_GET_PREVIOUS = GetPrevious, B_Get_Previous = GetPrevious,
        B_OPER_GET_PREVIOUS = GetPrevious, B_OP_GET_PREVIOUS = GetPrevious, BtrGetPrev = GetPrevious,
        BtrGetPrevious = GetPrevious, BtrOpGetPrevious = GetPrevious, BtrieveGetPrevious = GetPrevious,
        BtrievePetCode_GetPrevious = GetPrevious, BtrvGetPrevious = GetPrevious, Btrv_GetPrevious = GetPrevious,
        DbPrevious = GetPrevious, DirectRetrievePrevious = GetPrevious, FindPrevious = GetPrevious,
        FindPreviousRecord = GetPrevious, GET_PREVIOUS = GetPrevious, GET_PREV_RECORD = GetPrevious, GP = GetPrevious,
        GetDirectPrevious = GetPrevious, GetMember_Previous = GetPrevious, GetPervious = GetPrevious,
        GetPositionPrevious = StepPrevious, GetPrev = GetPrevious, GetPrevKeyed = GetPrevious,
        GetPreviousKey = GetPrevious, GetPreviousKeyed = GetPrevious, GetPreviousMove = StepPrevious,
        GetPreviousRecord = GetPrevious, GetPreviousRecordByPhysicalSequenceInDatFile = StepPrevious,
        GetPreviousSeq = StepPrevious, GetPreviousSpecificKey = GetPrevious, GetPreviousUsingKey = GetPrevious,
        GetPrevious_Key = GetPrevious, Get_GetPrevious = GetPrevious, Get_Prev = GetPrevious,
        Get_Previous = GetPrevious, KeyLessThanValueAlt = GetPrevious, OpGetPreviousRecord = GetPrevious,
        Prev = GetPrevious, Previous = GetPrevious, PreviousKey = GetPrevious, PreviousRecord = GetPrevious,
        PriorKey = GetPrevious, ReadPrevious = GetPrevious, ReadPreviousRecordUsingCurrentKeyPath = StepPrevious,
        RecordGetPrevious = GetPrevious, Share_Accessed_GetPrevious = GetPrevious, __GetPrevious = GetPrevious,
        btGetPrevious = GetPrevious, btrOpGetPrevious = GetPrevious, eBtrOpCodeGetPrevious = GetPrevious,
        emOpGetPrevious = GetPrevious, subGetPrevious = GetPrevious,
        /// <summary>
        /// Every name from here through subLockMulti is 400, MultiRecordLock's value, including
        /// names that begin with Get, Insert, Update or Unlock; such a name passes 400, not the
        /// value of the operation its wording starts with.
        /// </summary>
        AccessMultipleRecordLocked = MultiRecordLock, AcquireRecordAfterIntendToChangeMulti = MultiRecordLock,
        AllowMultipleWrites = MultiRecordLock, BGetLockSingleKeyMulti = MultiRecordLock,
        BTRIEVE_INSERT_MULTI = MultiRecordLock, BTR_MULTIPLE_LOCK_OP = MultiRecordLock,
        BTR_MULTI_LOCK = MultiRecordLock, BTR_OPCODE_GET_MULTI = MultiRecordLock,
        BTR_OP_GET_EQUAL_LOCK_MULTI = MultiRecordLock, BTR_OP_GET_MULTIPLE_AND_LOCK = MultiRecordLock,
        B_GET_NE_BIAS = MultiRecordLock, B_Lock_Multi = MultiRecordLock,
        B_OPER_INSERT_EXTENDED_WITH_MULTI_LOCK = MultiRecordLock, B_OP_INSERT_AND_LOCK_MULTI = MultiRecordLock,
        B_SAVE_AND_LOCK_MULTIPLE = MultiRecordLock, B_UPDATE_MULTI = MultiRecordLock,
        BeginTransAndLockMulti = MultiRecordLock, BlockMultiRecordLock = MultiRecordLock,
        BtrBiasLockMulti = MultiRecordLock, BtrCallPtrLockMultiKeyNumber = MultiRecordLock,
        BtrCombinedInsertOrUpdateAndMultiLock = MultiRecordLock, BtrGetLockMulti = MultiRecordLock,
        BtrInsertAndLockMulti = MultiRecordLock, BtrInsertMultiLock = MultiRecordLock, BtrLockMulti = MultiRecordLock,
        BtrLockMultiWait = MultiRecordLock, BtrMultiLock = MultiRecordLock, BtrOpLockMulti = MultiRecordLock,
        BtrUnlockMultiSingleWait = MultiRecordLock, BtrUpdate400 = MultiRecordLock,
        BtrieveLockMulti = MultiRecordLock, BtrieveMultiLock = MultiRecordLock,
        BtrievePetCodeEXT_WaitLockMultiRecordChkExists = MultiRecordLock, BtrieveSaveAndLockMulti = MultiRecordLock,
        BtrvLockMulti = MultiRecordLock, BtrvMultiLock = MultiRecordLock, BtrvMultiNoWaitLock = MultiRecordLock,
        Btrv_LockMultiGet = MultiRecordLock, CLIENT_REC_LOCK_MULTI = MultiRecordLock,
        ContinueLockMultiple = MultiRecordLock, CreatAndRelMulti = MultiRecordLock,
        CreateIndexLockMultiWait = MultiRecordLock, CreateInsertAndLockMultiRecord = MultiRecordLock,
        CreateLockMulti = MultiRecordLock, CreateLockMultiRecord = MultiRecordLock, CreateMulti = MultiRecordLock,
        CreateMultiLock = MultiRecordLock, CreateMultiLockOnSave = MultiRecordLock,
        CreateMultiRecAndPosKeypathIndexRec = MultiRecordLock, CreateMultiRecordLock = MultiRecordLock,
        CreateMultirecLockBias = MultiRecordLock, CreateNewThenMultiLock = MultiRecordLock,
        CreatePATH_1 = MultiRecordLock, CreatePositionalLockMultiRecord = MultiRecordLock,
        CreateRecordAndLockMultiple = MultiRecordLock, CreateSupplementalWithMultiLock = MultiRecordLock,
        DPCUpdateLockNoWait = MultiRecordLock, DataIndependentLock = MultiRecordLock,
        DirectiveBitGetAndMultiLock = MultiRecordLock, Ex_WrtLock_Multi = MultiRecordLock,
        ExtendedMultiLock = MultiRecordLock, GET_DIRECT_LOCK_MULTI_WAIT = MultiRecordLock,
        GET_DIRECT_MULTI = MultiRecordLock, GET_DIRECT_WITH_MULTI_RECORD_LOCK = MultiRecordLock,
        GET_KEY_LOCK_MULTIPLE = MultiRecordLock, GET_LOCKED_MULTI = MultiRecordLock,
        GetCurrent_LockMulti = MultiRecordLock, GetDirectAndLockMulti = MultiRecordLock,
        GetDirectEqualWithLockMulti = MultiRecordLock, GetDirectLockMulti = MultiRecordLock,
        GetDirectMulti = MultiRecordLock, GetDirectMultiLock = MultiRecordLock,
        GetDirectMultiWithLock = MultiRecordLock, GetDirectRecordWithMultiLock = MultiRecordLock,
        GetDirectWAIT = MultiRecordLock, GetDirectWait = MultiRecordLock, GetDirectWait_01 = MultiRecordLock,
        GetDirectWithLockMulti = MultiRecordLock, GetDirectWithMultiLock = MultiRecordLock,
        GetDirectWithMultipleLocks = MultiRecordLock, GetDirect_Lock_Multi_Nowait = MultiRecordLock,
        GetDirect_Multi_Lock = MultiRecordLock, GetDirectandLockMulti = MultiRecordLock, GetEQMulti = MultiRecordLock,
        GetEqualAndLockForMultiUserUpdate = MultiRecordLock, GetEqualAndLockMulti = MultiRecordLock,
        GetEqualAndLockMultiple = MultiRecordLock, GetEqualAndMulti = MultiRecordLock,
        GetEqualAndMultiLock = MultiRecordLock, GetEqualAndWaitLock = MultiRecordLock,
        GetEqualKeyZeroAndLockMulti = MultiRecordLock, GetEqualLockMulti = MultiRecordLock,
        GetEqualLocked = MultiRecordLock, GetEqualMulti = MultiRecordLock, GetEqualMultiLock = MultiRecordLock,
        /// <summary>
        /// All of these names share 400, so Enum.GetValues(typeof(BtrOpCode)) holds 400 once for
        /// each of them, and code that builds a dictionary keyed by value from GetValues meets the
        /// same key again; Dictionary.Add throws on the second one.
        /// </summary>
        GetEqualMutliple = MultiRecordLock, GetEqualWithLockMultiRec = MultiRecordLock,
        GetEqualWithMultiAndLock = MultiRecordLock, GetEqualWithMultiLock = MultiRecordLock,
        GetEqualWithMultiWait = MultiRecordLock, GetEqualWithMultipleLock = MultiRecordLock,
        GetEqual_LockMulti = MultiRecordLock, GetEqual_Multi_Update = MultiRecordLock,
        GetFirstAndLockMulti = MultiRecordLock, GetFirstAndLockMultiRecord = MultiRecordLock,
        GetFirstAndLockMultiple = MultiRecordLock, GetFirstAndMultiLock = MultiRecordLock,
        GetFirstMultipleWithLock = MultiRecordLock, GetFirstPositionKeyWaitMulti = MultiRecordLock,
        GetFirstWait = MultiRecordLock, GetForUpdateMulti = MultiRecordLock,
        GetForUpdateMultiNoWait = MultiRecordLock, GetForUpdateMultiple = MultiRecordLock,
        GetForUpdateMultipleRecord = MultiRecordLock, GetGreaterLocking = MultiRecordLock,
        GetGreaterOrEqual100AndLock = MultiRecordLock, GetGreaterOrEqualForUpdateLockMul = MultiRecordLock,
        GetGreaterOrEqualLock = MultiRecordLock, GetGreaterOrEqualLockMulti = MultiRecordLock,
        GetGreaterOrEqualMulti = MultiRecordLock, GetGreaterOrEqual_Lock_Multi = MultiRecordLock,
        GetKeyMultipleWait = MultiRecordLock, GetLkMulti = MultiRecordLock, GetLockMulti = MultiRecordLock,
        GetLockMultiRecord = MultiRecordLock, GetLockedMulti = MultiRecordLock,
        GetMember_Equal_WithMultiLock = MultiRecordLock, GetMultLock = MultiRecordLock, GetMulti = MultiRecordLock,
        GetMultiForUpdate = MultiRecordLock, GetMultiLock = MultiRecordLock, GetMultiLockedFile = MultiRecordLock,
        GetMultiNWL = MultiRecordLock, GetMultiPositionalLock = MultiRecordLock, GetMultiRecord = MultiRecordLock,
        GetMultiple = MultiRecordLock, GetMultipleLock = MultiRecordLock, GetMultipleLocked = MultiRecordLock,
        GetMultipleUpdateLock = MultiRecordLock, GetMultipleWithLock = MultiRecordLock, GetNoWait = MultiRecordLock,
        GetPrevROMulti = MultiRecordLock, GetPreviousAndReadMulti = MultiRecordLock,
        GetWithMultiLock = MultiRecordLock, Get_Direct_with_wait_lock = MultiRecordLock,
        Get_Equal_With_Lock_Multi = MultiRecordLock, Get_Lock = MultiRecordLock, Get_LockMulti = MultiRecordLock,
        Get_Multi = MultiRecordLock, Get_MultiLock = MultiRecordLock, INSERT_AND_MULTILOCK = MultiRecordLock,
        INSERT_MULT_WITH_LOCK = MultiRecordLock, IncludeLockMulti = MultiRecordLock, Insert400 = MultiRecordLock,
        InsertAndGetPositionWithMultiLock = MultiRecordLock, InsertAndKeepPosition = MultiRecordLock,
        InsertAndLockMulti = MultiRecordLock, InsertAndLockMultiPlaceRequested = MultiRecordLock,
        InsertAndMultiLock = MultiRecordLock, InsertAndMultiLockOn = MultiRecordLock,
        InsertAndMultiLockRecord = MultiRecordLock, InsertAndMultiRecordLock = MultiRecordLock,
        InsertErLock = MultiRecordLock, InsertIfNecessaryAndLockMultiple = MultiRecordLock,
        InsertKeyUnlockMulti = MultiRecordLock, InsertLockMulti = MultiRecordLock, InsertMulti = MultiRecordLock,
        InsertMultiKeyLocked = MultiRecordLock, InsertMultiLock = MultiRecordLock, InsertMultiRec = MultiRecordLock,
        InsertMultiRecord = MultiRecordLock, InsertOrReplaceMulti = MultiRecordLock,
        InsertOrUpdateAndContinueMultiRecordLocking = MultiRecordLock, InsertOrUpdateAndLockMulti = MultiRecordLock,
        InsertOrUpdateMulti = MultiRecordLock, InsertOrUpdateMultiLock = MultiRecordLock,
        InsertOrUpdatePlusLockMulti = MultiRecordLock, InsertOrUpdateWaitPerGet = MultiRecordLock,
        InsertOrUpdateWithMultiLock = MultiRecordLock, InsertOrUpdateWithMultiLocking = MultiRecordLock,
        InsertOrUpdateWithMultipleLock = MultiRecordLock, InsertOrUpdateWithMultipointerLock = MultiRecordLock,
        InsertOrUpdate_MultipleWait = MultiRecordLock, InsertRecordAndLockMulti = MultiRecordLock,
        InsertRecordMultiClientLock = MultiRecordLock, InsertRecordMultiFileLock = MultiRecordLock,
        InsertUpdateMultiWait = MultiRecordLock, InsertWithMultiLock = MultiRecordLock,
        Insert_LockMulti = MultiRecordLock, Insert_MultiRecordLock = MultiRecordLock,
        Insert_WithMultiLock = MultiRecordLock, Insert_With_Lock_for_Multiple_Records = MultiRecordLock,
        KeyPositionalLockMultiple = MultiRecordLock, LOCK_MULTI_NO_WAIT = MultiRecordLock,
        LOCK_MULTI_RECORD = MultiRecordLock, LOCK_MULTI_WAIT = MultiRecordLock, LastMultiLock = MultiRecordLock,
        Lock1 = MultiRecordLock, LockAndGetFirst = MultiRecordLock, LockModeMulti = MultiRecordLock,
        LockMode_MultiWaitLockAndFile = MultiRecordLock, LockMult = MultiRecordLock, LockMulti = MultiRecordLock,
        LockMultiBias = MultiRecordLock, LockMultiClient = MultiRecordLock, LockMultiForSave = MultiRecordLock,
        LockMultiGet = MultiRecordLock, LockMultiInstance = MultiRecordLock, LockMultiMask = MultiRecordLock,
        LockMultiNoWait = MultiRecordLock, LockMultiNowaitOnly = MultiRecordLock, LockMultiOnInsert = MultiRecordLock,
        /// <summary>
        /// Enum.GetName(typeof(BtrOpCode), 400) returns a single name out of this block, and which
        /// one is not specified, so it need not be MultiRecordLock.
        /// </summary>
        LockMultiOnWait = MultiRecordLock, LockMultiReadWrite = MultiRecordLock, LockMultiRec = MultiRecordLock,
        LockMultiRecord = MultiRecordLock, LockMultiRecordOnSave = MultiRecordLock,
        LockMultiRecordWait = MultiRecordLock, LockMultiRecordWaitOnLock = MultiRecordLock,
        LockMultiSingle = MultiRecordLock, LockMultiSingleWait = MultiRecordLock, LockMultiWait = MultiRecordLock,
        LockMulti_NoWait = MultiRecordLock, LockMultiple = MultiRecordLock, LockMultipleNoWait = MultiRecordLock,
        LockMultipleOnGet = MultiRecordLock, LockMultipleRecordWithKey = MultiRecordLock,
        LockMultipleRecords = MultiRecordLock, LockMultipleSetAll = MultiRecordLock,
        LockReadWriteMulti = MultiRecordLock, LockRecordMulti = MultiRecordLock, LockRecordMultiple = MultiRecordLock,
        LockRecordNoWait_Multiple = MultiRecordLock, LockSingleRecord_MultiFile = MultiRecordLock,
        LockTypeMultiple = MultiRecordLock, LockUpdateMulti = MultiRecordLock, Lock_Multi = MultiRecordLock,
        Lock_MultiRecord = MultiRecordLock, Lock_Multi_Record = MultiRecordLock, Lock_Multiple = MultiRecordLock,
        Lock_Read_Multiple = MultiRecordLock, LockedMulti = MultiRecordLock, Locking_Multi = MultiRecordLock,
        MWriteLock = MultiRecordLock, MarkIndex = MultiRecordLock, ModifyMultiple = MultiRecordLock,
        MultLckCurWait = MultiRecordLock, Multi = MultiRecordLock, MultiBtrieveLockUpdate = MultiRecordLock,
        MultiCapLockWait = MultiRecordLock, MultiClientSafe = MultiRecordLock, MultiFirstOrNext = MultiRecordLock,
        MultiInsert = MultiRecordLock, MultiKeyLockedUpdate = MultiRecordLock, MultiLock = MultiRecordLock,
        MultiLockBias = MultiRecordLock, MultiLockFlag = MultiRecordLock, MultiLockInsert = MultiRecordLock,
        MultiLockMask = MultiRecordLock, MultiLockNoWait = MultiRecordLock, MultiLockOperation = MultiRecordLock,
        MultiLockPerUser = MultiRecordLock, MultiLockRec = MultiRecordLock, MultiLockRecord = MultiRecordLock,
        MultiLockSingleWait = MultiRecordLock, MultiLockUpdate = MultiRecordLock, MultiLockWait = MultiRecordLock,
        MultiLocked = MultiRecordLock, MultiLocking = MultiRecordLock, MultiLockingBias = MultiRecordLock,
        MultiNoWait = MultiRecordLock, MultiNoWaitLock = MultiRecordLock, MultiNoWaitLock_400 = MultiRecordLock,
        MultiNowaitLock = MultiRecordLock, MultiParallelLockRecord = MultiRecordLock,
        MultiPointLock = MultiRecordLock, MultiRecLock = MultiRecordLock, MultiRecord = MultiRecordLock,
        MultiRecordLockBias = MultiRecordLock, MultiRecordLocking = MultiRecordLock, MultiRowLock = MultiRecordLock,
        MultiUpdate = MultiRecordLock, MultiUpdateLock = MultiRecordLock, MultiUserLock = MultiRecordLock,
        MultiUserRecordLock = MultiRecordLock, MultiWait = MultiRecordLock, MultiWaitLock = MultiRecordLock,
        MultiWaitRecLock = MultiRecordLock, Multi_NowOpt = MultiRecordLock, MultipleGetLock = MultiRecordLock,
        MultipleLock = MultiRecordLock, MultipleLockBias = MultiRecordLock, MultipleLockMustExist = MultiRecordLock,
        MultipleLockRecord = MultiRecordLock, MultipleNoWait = MultiRecordLock, MultipleNoWaitLock = MultiRecordLock,
        MultipleNoWaitLocking = MultiRecordLock, MultipleReadAndLock = MultiRecordLock,
        MultipleRecordLock = MultiRecordLock, MultipleSingleRecordLocking = MultiRecordLock,
        MultipleUserDataFileLock = MultiRecordLock, MultipleUserWriteLock = MultiRecordLock,
        MultipleWait = MultiRecordLock, MultipleWaitLock = MultiRecordLock, MultipleWithLockWait = MultiRecordLock,
        NoWait400 = MultiRecordLock, NoWaitLockMulti = MultiRecordLock, NoWaitMultiLock = MultiRecordLock,
        NoWait_SaveMulti = MultiRecordLock, NormalGetLockMultipleWait = MultiRecordLock,
        NormalMultiTransLock = MultiRecordLock, NormalUpdateMultiPositionLock = MultiRecordLock,
        NormalWaitMulti = MultiRecordLock, Normal_CreratePositionBlock = MultiRecordLock,
        NwLock_Multi_Wait = MultiRecordLock, OpenMulti = MultiRecordLock, PLACE_LOCK_MULTI_REC = MultiRecordLock,
        ReadLock = MultiRecordLock, ReadWaitMulti = MultiRecordLock,
        Read_KeyValuePlusPositionNoWait = MultiRecordLock, RecordAndFileLock = MultiRecordLock,
        RecordLockMulti = MultiRecordLock, RecordUpdateMulti = MultiRecordLock, RetrieveLockMulti = MultiRecordLock,
        SaveAndClearMultiRecordLock = MultiRecordLock, SaveAndLockMulti = MultiRecordLock,
        SaveAndLockMultiRec = MultiRecordLock, SaveAndMultiLock = MultiRecordLock,
        SaveAndMultiWaitLock = MultiRecordLock, SaveAndUnlockMulti = MultiRecordLock, SaveLockMulti = MultiRecordLock,
        SaveLockMultiRecord = MultiRecordLock, SaveWithLockMLock = MultiRecordLock,
        Save_And_MultiLock = MultiRecordLock, SaveandMultiLock = MultiRecordLock,
        SetFileMoveMultipleRecordLock = MultiRecordLock, SingleLockMulti = MultiRecordLock,
        SingleTransactionMulti = MultiRecordLock, SingleWaitMulti = MultiRecordLock,
        StartTransactionWithMultiPerIndex = MultiRecordLock, StatMultiLockSet = MultiRecordLock,
        StepMultiLock = MultiRecordLock, StepNextMultiWithLock = MultiRecordLock,
        TransactionLockMulti = MultiRecordLock, TryRecordIsLockedMulti = MultiRecordLock, ULM_MULT = MultiRecordLock,
        UPDATE_MULTI_RECORD_LOCK = MultiRecordLock, UnlockMultiRecord = MultiRecordLock,
        UnlockMultipleRecords = MultiRecordLock, Update400 = MultiRecordLock, Update400Lock = MultiRecordLock,
        UpdateAndLockMulti = MultiRecordLock, UpdateAndReleaseMultiLock = MultiRecordLock,
        UpdateChange = MultiRecordLock, UpdateLock = MultiRecordLock, UpdateLockMulti = MultiRecordLock,
        UpdateMulti = MultiRecordLock, UpdateMultiKey = MultiRecordLock, UpdateMultiLock = MultiRecordLock,
        UpdateMultiLockContraintRec = MultiRecordLock, UpdateMultiLocked = MultiRecordLock,
        UpdateOrLockMulti = MultiRecordLock, UpdatePositionCurrentMultiLock = MultiRecordLock,
        UpdateRecordAndKeepMultiLock = MultiRecordLock, UpdateRecordMultipleLock = MultiRecordLock,
        UpdateUnlockMulti = MultiRecordLock, UpdateWait = MultiRecordLock, UpdateWithMultiLock = MultiRecordLock,
        Update_Multi = MultiRecordLock, UpdatekeyMultiLen = MultiRecordLock, WaitLockMulti = MultiRecordLock,
        WaitMultiLock = MultiRecordLock, __StepMulti = MultiRecordLock, binaryLockBias = MultiRecordLock,
        btLockMulti = MultiRecordLock, btrOpInsertUnlockMulti = MultiRecordLock,
        eBtrOpCodeGetEqualMultiLocking = MultiRecordLock, emSaveNormalMultiLocked = MultiRecordLock,
        insertMulti = MultiRecordLock, subLockMulti = MultiRecordLock,
        /// <summary>
        /// Every name from here through nop is -1, None's value, so each of them differs from
        /// default(BtrOpCode), which is Open (0).
        /// </summary>
        All = None, AutoLockOpen = None, BTR_OP_INVALID = None, B_GET_LO_BIAS = None, B_INSERT = None,
        B_OPER_DUMMY_SENTINEL = None, BalanceTreeWithoutCurrency = None, BaseOp = None, BtrCallReserved = None,
        BtrInsertCoded = None, BtrInvalid = None, BtrInvalidOp = None, BtrInvalidOpCode = None, BtrNoLock = None,
        BtrNotSet = None, BtrOpNone = None, BtrvNoLock = None, BtrvNone = None, CallFailure = None,
        ClearPosition = None, ClearPositionBlock = None, CreateNewThenClearLock = None, CurrentByte = None,
        DEFAULT = None, DEFAULT_VALUE = None, DatMode = None, Default = None, DefaultCall = None, DoNothing = None,
        ERROR_OPERCODE = None, Empty = None, Error = None, GenericOperation = None, GetMultiUnLock = None,
        GetNotKeyed = None, GetNowhere = None, INVALID = None, INVALID_OPERATION = None, INVALID_OP_CODE = None,
        IncludeLockNone = None, InsertOrUpdate = None, InsertOrUpdateNoWaitPerPreget = None,
        InsertOrUpdateWithNoLocking = None, InvalidInit = None, InvalidLockType = None, InvalidOp = None,
        LOCK_NONE = None, LockDisabled = None, LockEnabled = None, LockModeNone = None, LockNoLock = None,
        LockUnassigned = None, MaskValue = None, NA = None, NOP = None, NORMAL = None, NOTUSED = None, NOT_SET = None,
        NULL = None, NULLValue = None, NegativeOne = None, NoBtrieveLocking = None, NoGetOperation = None,
        NoKeyMethod = None, NoLock = None, NoLockBiasForThisCallAndNoIncrement = None, NoLockNoWait = None,
        NoOperationRequested = None, NoRecordLock = None, NoSave = None, NoWaitLocked = None, Nop = None,
        Normal = None, NormalGet = None, NormalLock = None, NormalOp = None, NotAnOperation = None,
        NotApplicable = None, NotDefined = None, NotImplemented = None, NotInitialized = None, NotSet = None,
        NotSpecified = None, NotUsed = None, Nothing = None, Null = None, NullCommand = None, NullOperation = None,
        OpenFile = None, Other = None, PassThrough = None, PerformQueuedTransactions = None, Reserved = None,
        Save = None, ShortDebugFormat = None, Stop = None, TimeStampOverride = None, UNDEFINED = None,
        UNDEFINED_OPERATION = None, UNDEF_OPCODE = None, UnKnown = None, Uninitialized = None, UnknownCode = None,
        UnknownOperation = None, Unload = None, Unset = None, UnsetLock = None, Unspecified = None, Unused = None,
        Unused_NoOp = None, UpdateStat = None, UseDATFileProperties = None, UseKeyValue = None,
        WhateverCallerWants = None, WithoutLock = None, WriteMode = None, _INVALID_OPERATION = None, __Unknown = None,
        btrOpInsert = None, eBtrOpCodeInvalid = None, emNone = None, invalidOpCode = None, nop = None,
        /// <summary>
        /// Most names from here through unaryLockBias are 200, SingleRecordLock's value; a few in
        /// the block have other initializers, so read each one's initializer rather than its
        /// wording.
        /// </summary>
        AccessSingleRecordLocked = SingleRecordLock, AcquireRecordAfterIntendToChangeSingle = SingleRecordLock,
        AcquireSingleLock = SingleRecordLock, AllowSingleWrite = SingleRecordLock,
        BGetLockSingleWait = SingleRecordLock, BSingleWait = SingleRecordLock,
        BTRIEVE_INSERT_SINGLE = SingleRecordLock, BTR_OPCODE_GET_SINGLE = SingleRecordLock,
        BTR_OP_GET_EQUAL_LOCK_SINGLE = SingleRecordLock, BTR_OP_GET_SINGLE_AND_LOCK = SingleRecordLock,
        BTR_SINGLE_LOCK = SingleRecordLock, BTR_SINGLE_LOCK_OP = SingleRecordLock,
        B_GET_DIRECT_WAIT = SingleRecordLock, B_GET_NEXT_BIAS = SingleRecordLock,
        B_GET_SINGLE_WAIT = MultiRecordLock, B_Lock_Single = SingleRecordLock,
        B_OPER_INSERT_EXTENDED_WITH_LOCK = SingleRecordLock, B_OP_INSERT_AND_LOCK_SINGLE = SingleRecordLock,
        B_SAVE_AND_LOCK_SINGLE = SingleRecordLock, B_UPDATE_SINGLE = SingleRecordLock,
        BeginTransAndLockSingle = SingleRecordLock, BlockSingleRecordLock = SingleRecordLock,
        BtrBiasLockSingle = SingleRecordLock, BtrCallPtrLockSingleKeyNumber = SingleRecordLock,
        BtrCombinedInsertOrUpdateAndSingleLock = SingleRecordLock, BtrGetLock = SingleRecordLock,
        BtrInsertAndLockSingle = SingleRecordLock, BtrInsertWithSingleLock = SingleRecordLock,
        BtrLockSingle = SingleRecordLock, BtrLockSingleWait = SingleRecordLock, BtrOpLockSingle = SingleRecordLock,
        BtrSingleLock = SingleRecordLock, BtrUnlockSingleWait = SingleRecordLock, BtrUpdate200 = SingleRecordLock,
        BtrUpdateAndLockSingle = SingleRecordLock, BtrieveLock = SingleRecordLock,
        BtrieveLockSingle = SingleRecordLock, BtrievePetCodeEXT_WaitLockSingleRecordChkExists = SingleRecordLock,
        BtrieveSaveAndLockSingle = SingleRecordLock, BtrvLockSingle = SingleRecordLock,
        BtrvSingleLock = SingleRecordLock, BtrvSingleNoWaitLock = SingleRecordLock,
        Btrv_LockSingleWait = SingleRecordLock, CLIENT_REC_LOCK_SINGLE = SingleRecordLock,
        ContinueLockSingle = SingleRecordLock, CreatAndRelSingle = SingleRecordLock,
        CreateIndexLockSingleWait = SingleRecordLock, CreateInsertAndLockSingleRecord = SingleRecordLock,
        CreateLockSingle = SingleRecordLock, CreateLockSingleRecord = SingleRecordLock,
        CreateNewThenSingleLock = SingleRecordLock, CreatePATH_0 = SingleRecordLock,
        CreatePositionalLockSingleRecord = SingleRecordLock, CreateRecordAndLockSingle = SingleRecordLock,
        CreateSingle = SingleRecordLock, CreateSingleLock = SingleRecordLock,
        CreateSingleLockOnSave = SingleRecordLock, CreateSingleRecAndPosKeypathIndexRec = SingleRecordLock,
        CreateSingleRecLockBias = SingleRecordLock, CreateSingleRecordLock = SingleRecordLock,
        CreateSupplementalWithSingleLock = SingleRecordLock, DPCUpdateLockSingleNoWait = SingleRecordLock,
        DataDependentLock = SingleRecordLock, DeleteForUpdateLockSin = SingleRecordLock,
        DirectiveBitGetAndLock = SingleRecordLock, Ex_WrtLock_Single = SingleRecordLock,
        ExtendedSingleLock = SingleRecordLock, GET_DIRECT_LOCK_SINGLE_WAIT = SingleRecordLock,
        GET_DIRECT_SINGLE = SingleRecordLock, GET_DIRECT_WITH_SINGLE_RECORD_LOCK = SingleRecordLock,
        GET_KEY_LOCK_SINGLE = SingleRecordLock, GET_LOCKED_SINGLE = SingleRecordLock,
        GetCurrent_LockSingle = SingleRecordLock, GetDirect = SingleRecordLock,
        GetDirectAndLockSingle = SingleRecordLock, GetDirectEqualWithLockSingle = SingleRecordLock,
        GetDirectForUpdate = SingleRecordLock, GetDirectLockSingle = SingleRecordLock,
        GetDirectRecordWithSingleLock = SingleRecordLock, GetDirectSingle = SingleRecordLock,
        /// <summary>
        /// No alias in this enum is set to SingleRecordWaitLock (100) or MultiRecordWaitLock (300),
        /// so those two values are reached only through their base names.
        /// </summary>
        GetDirectSingleLock = SingleRecordLock, GetDirectSingleWithLock = SingleRecordLock,
        GetDirectWL = SingleRecordLock, GetDirectWithLockSingle = SingleRecordLock,
        GetDirectWithSingleLock = SingleRecordLock, GetDirectWithSingleWait = SingleRecordLock,
        GetDirect_Lock_Single_Nowait = SingleRecordLock, GetDirect_SingleRecord = SingleRecordLock,
        GetDirect_Single_Lock = SingleRecordLock, GetDirectandLockSingle = SingleRecordLock,
        GetEQSingle = SingleRecordLock, GetEqualAndLock = MultiRecordLock,
        GetEqualAndLockForSingleUserUpdate = SingleRecordLock, GetEqualAndLockSingle = SingleRecordLock,
        GetEqualAndNoWaitLock = SingleRecordLock, GetEqualAndSingle = SingleRecordLock,
        GetEqualAndSingleLock = SingleRecordLock, GetEqualKeyZeroAndLockSingle = SingleRecordLock,
        GetEqualLock = SingleRecordLock, GetEqualLockSingle = SingleRecordLock,
        GetEqualLockedWithSingleWait = SingleRecordLock, GetEqualLocking = SingleRecordLock,
        GetEqualSingle = SingleRecordLock, GetEqualSingleLock = SingleRecordLock, GetEqualWait = SingleRecordLock,
        GetEqualWithLock = SingleRecordLock, GetEqualWithLockSingleRec = SingleRecordLock,
        GetEqualWithSingleAndLock = SingleRecordLock, GetEqualWithSingleLock = SingleRecordLock,
        GetEqualWithSingleWait = SingleRecordLock, GetEqual_LockSingle = SingleRecordLock,
        GetEqual_Single_Update = SingleRecordLock, GetFirstAndLock = SingleRecordLock,
        GetFirstAndLockSingle = SingleRecordLock, GetFirstAndLockSingleRecord = SingleRecordLock,
        GetFirstExclusive = SingleRecordLock, GetFirstPositionKeyWaitSingle = SingleRecordLock,
        GetForUpdate = SingleRecordLock, GetForUpdateExclusive = SingleRecordLock,
        GetForUpdateSingleNoWait = SingleRecordLock, GetForUpdateSingleRecord = SingleRecordLock,
        GetGreaterOrEqual000AndLock = SingleRecordLock, GetGreaterOrEqualLockSingle = SingleRecordLock,
        GetGreaterOrEqualWait = SingleRecordLock, GetGreaterOrEqual_Lock_Single = SingleRecordLock,
        GetKeySingleWait = SingleRecordLock, GetLkSingle = SingleRecordLock, GetLock = SingleRecordLock,
        GetLockSingle = SingleRecordLock, GetLockSingleRecord = SingleRecordLock, GetLocked = SingleRecordLock,
        GetMember_Equal_WithSingleLock = SingleRecordLock, GetPrevROSingle = SingleRecordLock,
        GetPreviousAndReadSingle = SingleRecordLock, GetSingle = SingleRecordLock,
        GetSingleForUpdate = SingleRecordLock, GetSingleLock = SingleRecordLock,
        GetSingleLockedFile = SingleRecordLock, GetSingleNWL = SingleRecordLock,
        GetSinglePositiontalLock = SingleRecordLock, GetSingleRecord = SingleRecordLock,
        GetSingleWait = SingleRecordLock, GetWithSingleLock = SingleRecordLock,
        Get_Direct_with_single_wait_lock = SingleRecordLock, Get_Equal_With_Lock_Single = SingleRecordLock,
        Get_FirstLock = SingleRecordLock, Get_LockSingle = SingleRecordLock, Get_Single = SingleRecordLock,
        Get_SingleLock = SingleRecordLock, INSERT_AND_SINGLELOCK = SingleRecordLock,
        INSERT_SINGLE_WITH_LOCK = SingleRecordLock, IncludeLockSingle = SingleRecordLock,
        Insert200 = SingleRecordLock, InsertAndGetPositionWithSingleLock = SingleRecordLock,
        InsertAndLock = SingleRecordLock, InsertAndLockSingle = SingleRecordLock,
        InsertAndSingleLock = SingleRecordLock, InsertAndSingleLockRecord = SingleRecordLock,
        InsertAndSingleRecordLock = SingleRecordLock, InsertKeyUnlockSingle = SingleRecordLock,
        InsertLockSingle = SingleRecordLock, InsertOrReplace = SingleRecordLock,
        InsertOrUpdateAndContinueSingleRecordLocking = SingleRecordLock,
        InsertOrUpdateAndLockSingle = SingleRecordLock, InsertOrUpdateNowaitPerGet = SingleRecordLock,
        InsertOrUpdatePlusLockSingle = SingleRecordLock, InsertOrUpdateSingle = SingleRecordLock,
        InsertOrUpdateSingleLock = SingleRecordLock, InsertOrUpdateWithSingleLock = SingleRecordLock,
        InsertOrUpdateWithSingleLocking = SingleRecordLock, InsertOrUpdateWithSinglepointerLock = SingleRecordLock,
        InsertOrUpdate_LockSingleWait = SingleRecordLock, InsertRecordAndLockSingle = SingleRecordLock,
        InsertRecordSingleClientLock = SingleRecordLock, InsertRecordSingleFileLock = SingleRecordLock,
        InsertSingle = SingleRecordLock, InsertSingleKeyLocked = SingleRecordLock,
        InsertSingleLock = SingleRecordLock, InsertSingleRec = SingleRecordLock,
        InsertSingleRecord = SingleRecordLock, InsertUpdateSingleWait = SingleRecordLock,
        InsertWithSingleLock = SingleRecordLock, InsertWithSingleWait = SingleRecordLock,
        InsertWithSingleWaitLock = SingleRecordLock, Insert_LockSingle = SingleRecordLock,
        Insert_SingleRecordLock = SingleRecordLock, Insert_WithSingleLock = SingleRecordLock,
        Insert_With_Lock_for_Single_Record = SingleRecordLock, KeyPositionalLockSingle = SingleRecordLock,
        LOCK_SINGLE_NO_WAIT = SingleRecordLock, LOCK_SINGLE_RECORD = SingleRecordLock,
        LOCK_SINGLE_WAIT = SingleRecordLock, LastSingleLock = SingleRecordLock, Lock = SingleRecordLock,
        Lock2 = SingleRecordLock, LockAndGetEqual = SingleRecordLock, LockModeSingle = SingleRecordLock,
        LockMode_SingleWaitLock = SingleRecordLock, LockOnGet = SingleRecordLock,
        LockReadWriteSingle = SingleRecordLock, LockRecordNoWait_Single = SingleRecordLock,
        LockRecordSingle = SingleRecordLock, LockSingle = SingleRecordLock, LockSingleBias = SingleRecordLock,
        LockSingleClient = SingleRecordLock, LockSingleForSave = SingleRecordLock, LockSingleGet = SingleRecordLock,
        LockSingleMask = SingleRecordLock, LockSingleNW = SingleRecordLock, LockSingleNoWait = SingleRecordLock,
        LockSingleOnInsert = SingleRecordLock, LockSingleReadWrite = SingleRecordLock,
        LockSingleRec = SingleRecordLock, LockSingleRecord = SingleRecordLock,
        LockSingleRecordOnSave = SingleRecordLock, LockSingleRecordWait = SingleRecordLock,
        LockSingleRecordWaitOnLock = SingleRecordLock, LockSingleRecordWithKey = SingleRecordLock,
        LockSingleWait = SingleRecordLock, LockSingle_NoWait = SingleRecordLock, LockTypeSingle = SingleRecordLock,
        LockUpdateSingle = SingleRecordLock, Lock_Read_Single = SingleRecordLock, Lock_Single = SingleRecordLock,
        Lock_SingleRecord = SingleRecordLock, Lock_Single_Record = SingleRecordLock, Locked = SingleRecordLock,
        LockedSingle = SingleRecordLock, Locking_Single = SingleRecordLock, ModifySingle = SingleRecordLock,
        NoWait = SingleRecordLock, NoWait200 = SingleRecordLock, NoWaitLockSingle = SingleRecordLock,
        /// <summary>
        /// ToString on 200 picks one of the many names in this block, so a logged op code may read
        /// as, for example, SingleWait or WriteLock rather than SingleRecordLock.
        /// </summary>
        NoWait_SaveSingle = SingleRecordLock, NormalGetLockSingleWait = SingleRecordLock,
        NormalGetSingleWithLock = SingleRecordLock, NormalSingleTransLock = SingleRecordLock,
        NormalUpdateSinglePositionLock = SingleRecordLock, NormalWaitSingle = SingleRecordLock,
        NwLock_Single_Wait = SingleRecordLock, OpenCloseCloseOpenFileIfInitial = SingleRecordLock,
        OpenSingle = SingleRecordLock, PLACE_LOCK_SINGLE_REC = SingleRecordLock,
        ReadKeyValueNoWait = SingleRecordLock, ReadWaitSingle = SingleRecordLock, Record = SingleRecordLock,
        RecordLock = SingleRecordLock, RecordLockSingle = SingleRecordLock, RecordUpdateSingle = SingleRecordLock,
        RetrieveLockSingle = SingleRecordLock, SWriteLock = SingleRecordLock, SaveAndClearLock = SingleRecordLock,
        SaveAndLockSingle = SingleRecordLock, SaveAndLockSingleRec = SingleRecordLock,
        SaveAndSingleLock = SingleRecordLock, SaveAndSingleWaitLock = SingleRecordLock,
        SaveAndUnlockSingle = SingleRecordLock, SaveLockSingle = SingleRecordLock,
        SaveLockSingleRecord = SingleRecordLock, SaveWithLockSLock = SingleRecordLock,
        Save_And_SingleLock = SingleRecordLock, SaveandSingleLock = SingleRecordLock,
        SetFileMoveSingleRecordLock = SingleRecordLock, SinglLckCurWait = SingleRecordLock, Single = SingleRecordLock,
        SingleBtrieveLockUpdate = SingleRecordLock, SingleCapLockWait = SingleRecordLock,
        SingleClientExclusive = SingleRecordLock, SingleFirstRepeatable = SingleRecordLock,
        SingleGetLock = SingleRecordLock, SingleInsert = SingleRecordLock, SingleKeyLockedUpdate = SingleRecordLock,
        SingleLock = SingleRecordLock, SingleLockBias = SingleRecordLock, SingleLockFlag = SingleRecordLock,
        SingleLockInsert = SingleRecordLock, SingleLockMask = SingleRecordLock,
        SingleLockMustExist = SingleRecordLock, SingleLockNoWait = SingleRecordLock,
        SingleLockOneTransaction = SingleRecordLock, SingleLockRec = SingleRecordLock,
        SingleLockRecord = SingleRecordLock, SingleLockSingle = SingleRecordLock,
        SingleLockSingleWait = SingleRecordLock, SingleLockUpdate = SingleRecordLock,
        SingleLocking = SingleRecordLock, SingleLockingBias = SingleRecordLock, SingleNoWait = SingleRecordLock,
        SingleNoWaitLock = SingleRecordLock, SingleNoWaitLock_200 = SingleRecordLock,
        SingleNoWaitLocking = SingleRecordLock, SingleNoWaitSingle = SingleRecordLock,
        SingleNowaitLock = SingleRecordLock, SingleParallelLockRecord = SingleRecordLock,
        SingleReadAndLock = SingleRecordLock, SingleReadLock = SingleRecordLock, SingleRecLock = SingleRecordLock,
        SingleRecord = SingleRecordLock, SingleRecordLockBias = SingleRecordLock,
        SingleRecordLocking = SingleRecordLock, SingleRowLock = SingleRecordLock,
        SingleSingleRecordLocking = SingleRecordLock, SingleTransaction = SingleRecordLock,
        SingleUpdate = SingleRecordLock, SingleUpdateLock = SingleRecordLock,
        SingleUserDataFileLock = SingleRecordLock, SingleUserLock = SingleRecordLock,
        SingleUserRecordLock = SingleRecordLock, SingleUserWriteLock = SingleRecordLock,
        SingleWait = SingleRecordLock, SingleWaitLock = SingleRecordLock, SingleWaitRecLock = SingleRecordLock,
        SingleWithLockWait = SingleRecordLock, Single_CreratePositionBlock = SingleRecordLock,
        Single_NowOpt = SingleRecordLock, StartTransactionWithSinglePerIndex = SingleRecordLock,
        StatLockSet = SingleRecordLock, StepNextWithLock = SingleRecordLock, StepSingleLock = SingleRecordLock,
        TransactionLockSingle = SingleRecordLock, TryRecordIsLockedSingle = SingleRecordLock,
        ULM_SING = SingleRecordLock, UPDATE_SINGLE_RECORD_LOCK = SingleRecordLock, Undefined_NONE = SingleRecordLock,
        UnlockDoubleRecord = SingleRecordLock, UnlockSingleRecord = SingleRecordLock, Update200 = SingleRecordLock,
        Update200Lock = SingleRecordLock, UpdateAndLock = SingleRecordLock, UpdateAndLockSingle = SingleRecordLock,
        UpdateAndReleaseSingleLock = SingleRecordLock, UpdateLockRec = SingleRecordLock,
        UpdateLockSingle = SingleRecordLock, UpdateOrLockSingle = SingleRecordLock,
        UpdatePositionCurrentSingleLock = SingleRecordLock, UpdateRecordAndKeepSingleLock = SingleRecordLock,
        UpdateRecordSingleLock = SingleRecordLock, UpdateSame = SingleRecordLock, UpdateSingle = SingleRecordLock,
        UpdateSingleKey = SingleRecordLock, UpdateSingleLock = SingleRecordLock,
        UpdateSingleLocked = SingleRecordLock, UpdateSingleWait = SingleRecordLock,
        UpdateUnlockSingle = SingleRecordLock, UpdateWithSingleLock = SingleRecordLock,
        UpdatekeySingleLen = SingleRecordLock, WaitLockSingle = SingleRecordLock, WaitLocked = SingleRecordLock,
        WaitSingleLock = SingleRecordLock, WriteLock = SingleRecordLock, __StepSingle = SingleRecordLock,
        btLockSingle = SingleRecordLock, btrOpInsertUnlockSingle = SingleRecordLock,
        eBtrOpCodeGetEqualSingleLocking = SingleRecordLock, emSaveNormalSingleLocked = SingleRecordLock,
        insertSingle = SingleRecordLock, subLockSingle = SingleRecordLock, unaryLockBias = SingleRecordLock,
        /// <summary>
        /// Names from here through subStepFirst are 33, StepFirst's value, except
        /// StepMultiKeyFirst, which is 12 like the other StepMultiKey names in the Get blocks.
        /// </summary>
        BTR_OP_STEP_FIRST = StepFirst, BTR_STEP_FIRST_OPERATION = StepFirst, B_OPER_STEP_FIRST = StepFirst,
        B_OP_STEP_FIRST = StepFirst, B_STEPFIRST = StepFirst, B_STEP_FIRST = StepFirst, B_Step_First = StepFirst,
        BeginningOfFile = StepFirst, BtrOpStepFirst = StepFirst, BtrStepFirst = StepFirst,
        BtrieveStepFirst = StepFirst, BtrvStepFirst = StepFirst, Btrv_StepFirst = StepFirst, GetFirstStep = StepFirst,
        GetStepFirst = StepFirst, OpStepFirstRecord = StepFirst, RecordStepFirst = StepFirst, SF = StepFirst,
        STEP_FIRST = StepFirst, Share_Accessed_StepFirst = StepFirst, StepFirstDataOnly = StepFirst,
        StepFirstExtended = StepFirst, StepFirstIndexed = StepFirst, StepFirstInstance = StepFirst,
        StepFirstKeyInG = StepFirst, StepFirstNoWait = StepFirst, StepFirstRecord = StepFirst,
        StepFirstUnlocked = StepFirst, StepMember_First = StepFirst, StepMultiKeyFirst = GetFirst,
        Step_First = StepFirst, __StepFirst = StepFirst, btStepFirst = StepFirst, btrOpStepFirst = StepFirst,
        eBtrOpCodeStepFirst = StepFirst, emOpStepFirst = StepFirst, subStepFirst = StepFirst,
        /// <summary>
        /// Names from here through subStepLast are 34, StepLast's value, except StepMultiKeyLast,
        /// which is 13.
        /// </summary>
        BTR_OP_STEP_LAST = StepLast, BTR_STEP_LAST_OPERATION = StepLast, B_OPER_STEP_LAST = StepLast,
        B_OP_STEP_LAST = StepLast, B_STEPLAST = StepLast, B_STEP_LAST = StepLast, B_Step_Last = StepLast,
        BtrOpStepLast = StepLast, BtrStepLast = StepLast, BtrieveStepLast = StepLast, BtrvStepLast = StepLast,
        Btrv_StepLast = StepLast, EndOfFile = StepLast, GetLastStep = StepLast, GetStepLast = StepLast,
        OpStepLastRecord = StepLast, RecordStepLast = StepLast, SL = StepLast, STEP_LAST = StepLast,
        Share_Accessed_StepLast = StepLast, StepLastDataOnly = StepLast, StepLastExtended = StepLast,
        StepLastIndexed = StepLast, StepLastInstance = StepLast, StepLastKeyInG = StepLast, StepLastNoWait = StepLast,
        StepLastRec = StepLast, StepLastRecord = StepLast, StepLastUnlocked = StepLast, StepMember_Last = StepLast,
        StepMultiKeyLast = GetLast, Step_Last = StepLast, __StepLast = StepLast, btStepLast = StepLast,
        btrOpStepLast = StepLast, eBtrOpCodeStepLast = StepLast, emOpStepLast = StepLast, subStepLast = StepLast,
        /// <summary>
        /// Names from here through subStepNext are 24, StepNext's value, except StepMultiKeyNext,
        /// which is 6.
        /// </summary>
        BTR_OP_STEP_NEXT = StepNext, BTR_STEP_NEXT_OPERATION = StepNext, B_OPER_STEP_NEXT = StepNext,
        B_OP_STEP_NEXT = StepNext, B_STEPNEXT = StepNext, B_STEP_NEXT = StepNext, B_Step_Next = StepNext,
        BtrOpStepNext = StepNext, BtrStepNext = StepNext, BtrieveStepNext = StepNext, BtrvStepNext = StepNext,
        Btrv_StepNext = StepNext, GetNextStep = StepNext, GetStepForward = StepNext, GetStepNext = StepNext,
        OpStepNextRecord = StepNext, RecordStepNext = StepNext, STEP_NEXT = StepNext,
        Share_Accessed_StepNext = StepNext, Step = StepNext, StepMember_Next = StepNext, StepMultiKeyNext = GetNext,
        StepNextIndexed = StepNext, StepNextInstance = StepNext, StepNextKeyInG = StepNext, StepNextRecord = StepNext,
        StepNextUnlocked = StepNext, Step_Next = StepNext, __StepNext = StepNext, btStepNext = StepNext,
        btrOpStepNext = StepNext, eBtrOpCodeStepNext = StepNext, emOpStepNext = StepNext, subStepNext = StepNext,
        /// <summary>
        /// Names from here through subStepPrevious are 35, StepPrevious's value, except
        /// StepMultiKeyPrevious, which is 7.
        /// </summary>
        BTR_OP_STEP_PREVIOUS = StepPrevious, BTR_STEP_PREVIOUS_OPERATION = StepPrevious,
        B_OPER_STEP_PREVIOUS = StepPrevious, B_OP_STEP_PREVIOUS = StepPrevious, B_STEPPREVIOUS = StepPrevious,
        B_STEP_PREVIOUS = StepPrevious, B_Step_Previous = StepPrevious, BtrOpStepPrevious = StepPrevious,
        BtrStepPrev = StepPrevious, BtrStepPrevious = StepPrevious, BtrieveStepPrevious = StepPrevious,
        BtrvStepPrevious = StepPrevious, Btrv_StepPrevious = StepPrevious, GetPreviousStep = StepPrevious,
        GetStepBack = StepPrevious, GetStepPrevious = StepPrevious, OpStepPreviousRecord = StepPrevious,
        RecordStepPrevious = StepPrevious, SP = StepPrevious, STEP_PREVIOUS = StepPrevious,
        Share_Accessed_StepPrevious = StepPrevious, StepBack = StepPrevious, StepMember_Previous = StepPrevious,
        StepMultiKeyPrevious = GetPrevious, StepPreviousDataOnly = StepPrevious, StepPreviousIndexed = StepPrevious,
        StepPreviousInstance = StepPrevious, StepPreviousKeyInG = StepPrevious, StepPreviousNoWait = StepPrevious,
        StepPreviousRecord = StepPrevious, StepPreviousUnlocked = StepPrevious, Step_Previous = StepPrevious,
        __StepPrevious = StepPrevious, btStepPrevious = StepPrevious, btrOpStepPrevious = StepPrevious,
        eBtrOpCodeStepPrevious = StepPrevious, emOpStepPrevious = StepPrevious, subStepPrevious = StepPrevious,
        /// <summary>
        /// These names are -1, None's value. NONE, Undefined and Unknown differ only in case from
        /// None, UNDEFINED and UnKnown; they are separate names with the same value, so a
        /// case-insensitive Enum.Parse reaches -1 whichever of them it picks.
        /// </summary>
        AboveStepNext = None, INVALID_MAX = None, Invalid = None, InvalidOperation = None, KeyNotFound = None,
        KeyNotUsed = None, LockNone = None, NONE = None, NOTAPPLICABLE = None, NoOp = None, NoOperation = None,
        Undefined = None, Unknown = None,
        /// <summary>
        /// Each of these names points at one base member: BtrDeleteCode is 4, BtrInsertCode 2,
        /// BtrUpdateCode 3, BtrGetDirectCode 23 and BtrOpDrop 32, and the Get and Step ones take
        /// their base values.
        /// </summary>
        BtrDeleteCode = Delete, BtrGetDirectCode = GetDirectRecord, BtrGetEqualCode = GetEqual,
        BtrGetFirstCode = GetFirst, BtrGetGreaterCode = GetGreater, BtrGetGreaterOrEqualCode = GetGreaterOrEqual,
        BtrGetLastCode = GetLast, BtrGetLessCode = GetLessThan, BtrGetLessOrEqualCode = GetLessThanOrEqual,
        BtrGetNextCode = GetNext, BtrGetOpCodeMultiNoWaitLockBias = MultiRecordLock,
        BtrGetOpCodeSingleNoWaitLockBias = SingleRecordLock, BtrGetPreviousCode = GetPrevious, BtrInsertCode = Insert,
        BtrOpDrop = DropIndex, BtrOpUndefined = None, BtrStepFirstCode = StepFirst, BtrStepLastCode = StepLast,
        BtrStepNextCode = StepNext, BtrStepPreviousCode = StepPrevious, BtrUpdateCode = Update,
        /// <summary>
        /// CreateDataRecordWithMultipleLock and the other Multi names on these lines are 400 and
        /// the Single ones 200; Get_StepFirst, Get_StepLast, Get_StepNext and Get_StepPrevious are
        /// 33, 34, 24 and 35.
        /// </summary>
        CreateDataRecordWithMultipleLock = MultiRecordLock, CreateDataRecordWithSingleLock = SingleRecordLock,
        Get_StepFirst = StepFirst, Get_StepLast = StepLast, Get_StepNext = StepNext, Get_StepPrevious = StepPrevious,
        MULTI_LOCK = MultiRecordLock, MultiKeyUpdateLock = MultiRecordLock, MultiLockAfterOp = MultiRecordLock,
        SINGLE_LOCK = SingleRecordLock, SingleKeyUpdateLock = SingleRecordLock, SingleLockAfterOp = SingleRecordLock,
        SpecificLockMulti = MultiRecordLock, SpecificLockSingle = SingleRecordLock
    }

    /// <summary>
    /// Base members carry explicit status numbers from 0 to 3006, and the later names are aliases
    /// of base members. OK is 0, so default(BtrStatus) is OK and a status field that was never
    /// written reads as success. GetUpperBound&lt;BtrStatus&gt;() returns 3006 and GetLowerBound
    /// returns 0.
    /// </summary>
    public enum BtrStatus : int
    {
        OK = 0,
        InvalidOperation = 1,
        IoError = 2,
        FileNotOpen = 3,
        BadKeyValue = 4,
        DuplicateKey = 5,
        InvalidKey = 6,
        KeyChanged = 7,
        InvalidPosition = 8,
        /// <summary>
        /// EOF is 9; EndOfIndex below has the same value, so comparing a status with either name is
        /// the same test.
        /// </summary>
        EOF = 9,
        NotModifiable = 10,
        InvalidFilename = 11,
        FileNotFound = 12,
        CannotCreateOrOpenPreImage = 14,
        IOPreImage = 15,
        ExpansionError = 16,
        CloseError = 17,
        DiskFulL = 18,
        UnrecoverableError = 19,
        ManagerOrRequestorInActive = 20,
        KeyBufferTooShort = 21,
        DataBufferTooShort = 22,
        PositionBlockNot128 = 23,
        InvalidPageSize = 24,
        CannotCreate = 25,
        InvalidNumOfKeys = 26,
        InvalidKeyPosition = 27,
        InvalidRecordLength = 28,
        InvalidKeyLength = 29,
        NotBtrieveFile = 30,
        AlreadyExtended = 31,
        CannotExtend = 32,
        InvalidExtensionName = 34,
        DirectoryError = 35,
        TransactionError = 36,
        TransactionActive = 37,
        IOTransaction = 38,
        TransactionOrder = 39,
        TooManyFiles = 40,
        OperationNotAllowed = 41,
        AcceleratedNotClosed = 42,
        InvalidRecordAddress = 43,
        InvalidKeyPath = 44,
        InvalidKeyFlags = 45,
        /// <summary>
        /// AccessDenied is 46; the InvalidAccess alias below shares it.
        /// </summary>
        AccessDenied = 46,
        TooManyFilesOpened = 47,
        InvalidAltColSeq = 48,
        InvalidExtendedKey = 49,
        OwnerSet = 50,
        InvalidOwnerName = 51,
        InvalidLangVer = 53,
        CorruptVariableLength = 54,
        InvalidAttribute = 55,
        IncompleteIndex = 56,
        CompressionBufferTooShort = 58,
        FileAlreadyExists = 59,
        RejectCountReached = 60,
        WorkSpaceTooSmall = 61,
        IncorrectDescriptor = 62,
        InvalidDataBufferParameter = 63,
        FilterLimitReached = 64,
        IncorrectFieldOffset = 65,
        TooManyDatabases = 66,
        CannotOpenSqlDictionaries = 67,
        CannotRIDelete = 68,
        DamagedFile = 69,
        RIDefinitionsViolation = 71,
        CannotOpenRIFile = 72,
        RIOutOfSync = 73,
        TransactionAborted = 74,
        ReferencedFileConflict = 76,
        WaitError = 77,
        DeadlockCondition = 78,
        ProgrammingError = 79,
        RecordLevelConflict = 80,
        LockError = 81,
        PositioningLost = 82,
        OutsideOfTransaction = 83,
        RecordOrPageLocked = 84,
        FileLocked = 85,
        FullFileTable = 86,
        FullHandleTable = 87,
        ImcompatibleModeError = 88,
        ServerError = 91,
        FullTransactionTable = 92,
        ImcompatibleRecordLocks = 93,
        PermissionError = 94,
        SessionNoLongerValid = 95,
        CommEnvironmentError = 96,
        DataBufferTooSmall = 97,
        InternalTransactionError = 98,
        CannotAccessNetwareRuntimeServer = 99,
        NoCacheBufferS = 100,
        InsufficientMemory = 101,
        InsufficientStactSpace = 102,
        ChunkOffsetTooBug = 103,
        LocaleNotRecognized = 104,
        CannotCreateVats = 105,
        ChunkCannotGetNext = 106,
        AttemptedChunkOnPreV6 = 107,
        TransactionTooComplex = 109,
        /// <summary>
        /// The numbers 13, 33, 52, 57, 70, 75, 89, 90, 108, 110 to 129, 131 and 132 have no member,
        /// so casting such a number gives an undefined value whose ToString is its digits.
        /// </summary>
        NoSystemLocks = 130,
        MoreThanFiveUsers = 133,
        /// <summary>
        /// MicrokernelShuttingDown (1022) and InvalidSession (3006) sit far above the rest, so a
        /// range test such as status &lt; 200 does not cover them.
        /// </summary>
        MicrokernelShuttingDown = 1022,
        InvalidSession = 3006,
        // The same members under the other names that the data access classes use.
        InvalidAccess = AccessDenied,
        /// <summary>
        /// KeyValueNotFound is 4 like BadKeyValue, EndOfIndex is 9 like EOF, and ConflictingLock is
        /// 85 like FileLocked.
        /// </summary>
        KeyValueNotFound = BadKeyValue,
        EndOfIndex = EOF,
        ConflictingLock = FileLocked,
        /// <summary>
        /// Every name from here through stsFileNotFound is 12, FileNotFound's value, so status ==
        /// BtrStatus.NotFound and status == BtrStatus.FileNotFound are the same test.
        /// </summary>
        ApiPosBlockNotFound = FileNotFound, BTR_STATUS_CANNOT_OPEN = FileNotFound,
        BTR_STATUS_FILE_NOT_FOUND = FileNotFound, Btr2FileNotFound = FileNotFound, BtrFileNotFound = FileNotFound,
        Btr_FileNotFound = FileNotFound, CouldNotOpen = FileNotFound, DS_ErrorFileNotFound = FileNotFound,
        DatFileNotFound = FileNotFound, DatFileOpenError = FileNotFound, DataFileNotFound = FileNotFound,
        ER_OpenErrMissingFile = FileNotFound, ErrGettingData = FileNotFound, Error12 = FileNotFound,
        ExDatDoesNotExist = FileNotFound, FILE_NOT_FOUND = FileNotFound, FileDatabaseNotAvailable = FileNotFound,
        FileDoesNotExist = FileNotFound, FileInputOutputError = FileNotFound, FileIsNotFound = FileNotFound,
        FileNotFound00 = FileNotFound, FileNotFound12 = FileNotFound, FileNotFoundA = FileNotFound,
        FileNotFoundDataFile = FileNotFound, FileNotFoundDuringOpen = FileNotFound, FileNotFoundError = FileNotFound,
        FileNotFoundError1 = FileNotFound, FileNotFound_12 = FileNotFound, File_Not_Found = FileNotFound,
        File_Not_Found_Error = FileNotFound, FilenotFound = FileNotFound, Filenotfound = FileNotFound,
        IOError = FileNotFound, IO_ErrorOpening = FileNotFound, InvalidFileHandle = FileNotFound,
        InvalidFileName = FileNotFound, InvalidFileSpec2 = FileNotFound, IoFileNotFound = FileNotFound,
        KeyValNotFound = FileNotFound, KeybufLen = FileNotFound, NoDatFile = FileNotFound, NoFile = FileNotFound,
        NotFound = FileNotFound, OpenError = FileNotFound, ReadMaskNotFound = FileNotFound,
        Reply_FileNotFound = FileNotFound, STATUS_FILE_NOT_FOUND = FileNotFound,
        StatusCodeFileNotFound = FileNotFound, StatusFileNotFound = FileNotFound, StsErrorOpenningFile = FileNotFound,
        UnableToFindFile = FileNotFound, UnableToOpenFile = FileNotFound, ZALVEROFileNotFound = FileNotFound,
        __FileNotFound = FileNotFound, btrErrorFileNotFound = FileNotFound, fileNotFound = FileNotFound,
        file_not_found = FileNotFound, stFileNotFound = FileNotFound, stsFileNotFound = FileNotFound,
        /// <summary>
        /// NotAnAutoincrementKey is 55, invalidKeyNumber is 6 and NotYetSet is 8, each taking the
        /// value of the base member it names.
        /// </summary>
        NotAnAutoincrementKey = InvalidAttribute,
        invalidKeyNumber = InvalidKey,
        NotYetSet = InvalidPosition,
        /// <summary>
        /// Every name from here through stsInvalidRecordAddress is 43, InvalidRecordAddress's
        /// value; broad names such as Error, Invalid and NotSupported in this block all mean 43.
        /// </summary>
        ArgRangeInvalid = InvalidRecordAddress, ArgumentError = InvalidRecordAddress,
        AttemptedToUseAnInvalidPositionBlock = InvalidRecordAddress, BOF_HIT = InvalidRecordAddress,
        BOOKMARK_NOT_SET = InvalidRecordAddress, BOOKMARK_NOT_SET_FOR_THE_FILE = InvalidRecordAddress,
        BOOKMARK_REQUIRED = InvalidRecordAddress, BTR_STATUS_INVALID_POSITION = InvalidRecordAddress,
        BTR_STATUS_INVALID_RECORD_ADDRESS = InvalidRecordAddress, BadCursorPosition = InvalidRecordAddress,
        BadKeyNumber = InvalidRecordAddress, BadPosition = InvalidRecordAddress,
        BadPositionBlock = InvalidRecordAddress, Badpos = InvalidRecordAddress, BookMarkError = InvalidRecordAddress,
        BookMarkNotSet = InvalidRecordAddress, BookmarkError = InvalidRecordAddress,
        BookmarkFail = InvalidRecordAddress, BookmarkFailure = InvalidRecordAddress,
        BookmarkHasNotBeenSet = InvalidRecordAddress, BookmarkIdentifierNotSet = InvalidRecordAddress,
        BookmarkIsInvalid = InvalidRecordAddress, BookmarkIsNotSet = InvalidRecordAddress,
        BookmarkIsNull = InvalidRecordAddress, BookmarkMgmtErr = InvalidRecordAddress,
        BookmarkNoPosition = InvalidRecordAddress, BookmarkNoSet = InvalidRecordAddress,
        BookmarkNosetStructureNotExist = InvalidRecordAddress, BookmarkNotAvailable = InvalidRecordAddress,
        BookmarkNotDefined = InvalidRecordAddress, BookmarkNotEstablished = InvalidRecordAddress,
        BookmarkNotFound = InvalidRecordAddress, BookmarkNotInitialized = InvalidRecordAddress,
        BookmarkNotProvided = InvalidRecordAddress, BookmarkNotSetOrMissing = InvalidRecordAddress,
        BookmarkNotSupported = InvalidRecordAddress, BookmarkPositionLost = InvalidRecordAddress,
        BookmarkRequired = InvalidRecordAddress, BookmarkUnset = InvalidRecordAddress,
        BookmarkWasNotSet = InvalidRecordAddress, Bookmark_NotSet = InvalidRecordAddress,
        Bookmark_Not_Set = InvalidRecordAddress, BtrInvalidCursorPositioningOperation = InvalidRecordAddress,
        BtrInvalidPositionBlock = InvalidRecordAddress, BtrPosition = InvalidRecordAddress,
        CONVERT_FAIL = InvalidRecordAddress, CallSequenceError = InvalidRecordAddress,
        CannotSaveRestorePosition = InvalidRecordAddress, CannotSetBookmark = InvalidRecordAddress,
        CantGoToBookmark = InvalidRecordAddress, CantLocateRecordForBookmark = InvalidRecordAddress,
        ClientBookmarkNotSet = InvalidRecordAddress, CodeUsageError = InvalidRecordAddress,
        ConflictingOption = InvalidRecordAddress, CouldNotGetPosition = InvalidRecordAddress,
        CurrencyError_43 = InvalidRecordAddress, CurrencyNotEstablished = InvalidRecordAddress,
        CurrencyRequired = InvalidRecordAddress, DBBookmarkAlreadySet_NotSetBefore = InvalidRecordAddress,
        DBNotLoggedOn = InvalidRecordAddress, DS_BookmarkNotSet = InvalidRecordAddress,
        DatFileNotOpen = InvalidRecordAddress, DatHandleNotSet = InvalidRecordAddress,
        DatInvalidBookmarkState = InvalidRecordAddress, DataBookmarkNotSet = InvalidRecordAddress,
        DataBufferLengthOverrunPossible = InvalidRecordAddress, DataDictionaryReadOnly = InvalidRecordAddress,
        DataFileInvalid = InvalidRecordAddress, DataPageRetrieved = InvalidRecordAddress,
        DirectAccessOnKeyedFile = InvalidRecordAddress, DirectPositionBlock = InvalidRecordAddress,
        EDataBufferLengthOverrun = InvalidRecordAddress, END_OF_FILE = InvalidRecordAddress,
        ER_DosInvalidBookmark = InvalidRecordAddress, EndOfBookmarkList = InvalidRecordAddress,
        EndOfFile = InvalidRecordAddress, EndOfFileA = InvalidRecordAddress,
        ErrDatabaseNameNotFound = InvalidRecordAddress, Error = InvalidRecordAddress,
        ErrorInBookmark = InvalidRecordAddress, FieldOutOfRange = InvalidRecordAddress,
        FileBookmarkNotSet = InvalidRecordAddress, FilePositionMoved = InvalidRecordAddress,
        /// <summary>
        /// ToString picks one of the names for 43, so text built from such a status may show, for
        /// example, Badpos or NoCurrency instead of InvalidRecordAddress; compare statuses by
        /// value, not by their ToString text.
        /// </summary>
        FilePositionNotDefined = InvalidRecordAddress, Fm22BookmarkNotSet = InvalidRecordAddress,
        GetDirRecordError = InvalidRecordAddress, GetDirectError = InvalidRecordAddress,
        GetDirectRecordFailed = InvalidRecordAddress, GetEqualRequiresKeySegment = InvalidRecordAddress,
        GoToBookmarkFailed = InvalidRecordAddress, GoToPositionWithoutSetPosition = InvalidRecordAddress,
        GotoBookMarkedRecordFailed = InvalidRecordAddress, HasNotBeenPositioned = InvalidRecordAddress,
        INVALID_POSITION = InvalidRecordAddress, INVALID_POSITIONING = InvalidRecordAddress,
        INVALID_RECORD_ADDRESS = InvalidRecordAddress, IORequestNotSupported = InvalidRecordAddress,
        IncorrectPositionBlock = InvalidRecordAddress, IndexIsNeededButNotSpecified = InvalidRecordAddress,
        IndexOutOfRange = InvalidRecordAddress, Invalid = InvalidRecordAddress,
        InvalidBookMark = InvalidRecordAddress, InvalidBookmark = InvalidRecordAddress,
        InvalidBookmarkPosition = InvalidRecordAddress, InvalidBookmarkValue = InvalidRecordAddress,
        InvalidBtrieveBookmark = InvalidRecordAddress, InvalidCursor = InvalidRecordAddress,
        InvalidDataCombination = InvalidRecordAddress, InvalidDataFilePosition = InvalidRecordAddress,
        InvalidGoTo = InvalidRecordAddress, InvalidKeyNumber = InvalidRecordAddress,
        InvalidKeyPos = InvalidRecordAddress, InvalidKeyposition = InvalidRecordAddress,
        InvalidNavigation = InvalidRecordAddress, InvalidOperationPosition = InvalidRecordAddress,
        InvalidPOSBlock = InvalidRecordAddress, InvalidParameter = InvalidRecordAddress,
        InvalidPos = InvalidRecordAddress, InvalidPositionBlk = InvalidRecordAddress,
        InvalidPositionBlock = InvalidRecordAddress, InvalidPositionConId = InvalidRecordAddress,
        InvalidPositionError = InvalidRecordAddress, InvalidPositionForOperation = InvalidRecordAddress,
        InvalidPositionInDB = InvalidRecordAddress, InvalidPositionInFile = InvalidRecordAddress,
        InvalidPositionParam = InvalidRecordAddress, InvalidRecAddress = InvalidRecordAddress,
        InvalidRecordAddressError = InvalidRecordAddress, InvalidRecordBTRCall = InvalidRecordAddress,
        InvalidRecordPosition = InvalidRecordAddress, InvalidValueBookmark = InvalidRecordAddress,
        Invalid_Position = InvalidRecordAddress, Invalid_Record_Address = InvalidRecordAddress,
        IsDirect = InvalidRecordAddress, KEY_IS_NULL = InvalidRecordAddress,
        KeyOrPositionInvalid = InvalidRecordAddress, KeyOrPositionMismatch = InvalidRecordAddress,
        KeyViolation = InvalidRecordAddress, LabelNotSet = InvalidRecordAddress,
        LocationIsNotMarked = InvalidRecordAddress, MissingBookmark = InvalidRecordAddress,
        MissingPosition = InvalidRecordAddress, MissingPositionBlock = InvalidRecordAddress,
        Missing_Bookmark = InvalidRecordAddress, NOT_POSITIONED = InvalidRecordAddress,
        NO_CURRENCY = InvalidRecordAddress, NoBookMark = InvalidRecordAddress, NoBookmark = InvalidRecordAddress,
        NoBookmarkBtrieveError = InvalidRecordAddress, NoBookmarkSet = InvalidRecordAddress,
        NoCurrency = InvalidRecordAddress, NoCurrency43 = InvalidRecordAddress,
        NoCurrencyError = InvalidRecordAddress, NoCurrencyEstablished = InvalidRecordAddress,
        NoCurrency_GoToBookmark = InvalidRecordAddress, NoCurrentPosition = InvalidRecordAddress,
        NoCurrentRecord = InvalidRecordAddress, NoDatabaseOrFileOpen = InvalidRecordAddress,
        NoPosition = InvalidRecordAddress, NoPositionBlock = InvalidRecordAddress,
        NoPositioning = InvalidRecordAddress, NoPositioninmg = InvalidRecordAddress,
        NoRecordFound = InvalidRecordAddress, NoRecordSelected = InvalidRecordAddress,
        /// <summary>
        /// This block holds more than a hundred names for 43 alone, so
        /// Enum.GetNames(typeof(BtrStatus)).Length says nothing about how many statuses exist, and
        /// Enum.GetValues repeats 43 once per name.
        /// </summary>
        NoRecordsFound = InvalidRecordAddress, No_Record_In_Collating_Seq = InvalidRecordAddress,
        NotABookMark = InvalidRecordAddress, NotABookmark = InvalidRecordAddress,
        NotABookmarkedObject = InvalidRecordAddress, NotAPositionBlock = InvalidRecordAddress,
        NotAValidPosition = InvalidRecordAddress, NotAllowed = InvalidRecordAddress,
        NotAnError = InvalidRecordAddress, NotBookmarked = InvalidRecordAddress,
        NotDataFileOwner = InvalidRecordAddress, NotInitialized = InvalidRecordAddress,
        NotLocated = InvalidRecordAddress, NotLocked = InvalidRecordAddress, NotPositioned = InvalidRecordAddress,
        NotSet = InvalidRecordAddress, NotSetForBookmark = InvalidRecordAddress, NotSupported = InvalidRecordAddress,
        NullIndex = InvalidRecordAddress, NullKeyPath = InvalidRecordAddress, NullPosBlk = InvalidRecordAddress,
        ObjectNotFound = InvalidRecordAddress, OperationNotPermited = InvalidRecordAddress,
        OperationOutOfSequence = InvalidRecordAddress, OperationSequenceUnestablished = InvalidRecordAddress,
        Operation_Out_Of_Sequence = InvalidRecordAddress, OptionsNotSupported = InvalidRecordAddress,
        Other43 = InvalidRecordAddress, ParameterListAddressError = InvalidRecordAddress,
        ParameterOutOfRange = InvalidRecordAddress, PosBlockMismatch = InvalidRecordAddress,
        PosBlockNotFound = InvalidRecordAddress, PosBlockNotSaved = InvalidRecordAddress,
        PositionBlock = InvalidRecordAddress, PositionBlockError = InvalidRecordAddress,
        PositionBlockNull = InvalidRecordAddress, PositionFailure = InvalidRecordAddress,
        PositionInteger = InvalidRecordAddress, PositionIsInvalid = InvalidRecordAddress,
        PositionNotEstablished = InvalidRecordAddress, PositionNotFound = InvalidRecordAddress,
        PositionNotSet = InvalidRecordAddress, PositionNotValid = InvalidRecordAddress,
        Position_Not_Available = InvalidRecordAddress, PositioningError = InvalidRecordAddress,
        PositioningNotSet = InvalidRecordAddress, PreImagebufferBad = InvalidRecordAddress,
        ProgramError = InvalidRecordAddress, REJECT_INVALID_POSITION = InvalidRecordAddress,
        ReadingPastEof = InvalidRecordAddress, ReadingPositionBlockFromDisk = InvalidRecordAddress,
        RecordDeleted = InvalidRecordAddress, RecordNotFound = InvalidRecordAddress,
        RecordNotSet = InvalidRecordAddress, ReferenceNotFound = InvalidRecordAddress, Reject = InvalidRecordAddress,
        Reply_RecordNotFound = InvalidRecordAddress, ReqCurrency = InvalidRecordAddress,
        STATUS_NO_BOOKMARK = InvalidRecordAddress, SetBookmarkFailed = InvalidRecordAddress,
        SetNotSet = InvalidRecordAddress, StateBookMarkNotSet = InvalidRecordAddress,
        StatusCodeProgramError = InvalidRecordAddress, StatusInvalidBookMark = InvalidRecordAddress,
        StsKeyValueNotFound = InvalidRecordAddress, UnknownError = InvalidRecordAddress,
        UnsetBookmark = InvalidRecordAddress, UseOfUnBookMarked = InvalidRecordAddress,
        WasPositionedDeleted = InvalidRecordAddress, ZALVERONotSupported = InvalidRecordAddress,
        ZALVERO_BOOKMARK_INVALID = InvalidRecordAddress, ZalveroCde_BookmarkNotSet = InvalidRecordAddress,
        __InvalidKeyPos = InvalidRecordAddress, bookmarkNotSet = InvalidRecordAddress,
        btrErrorInvalidBookmarkPosition = InvalidRecordAddress, cInvalidPositionBlock = InvalidRecordAddress,
        invalidPositioning = InvalidRecordAddress, invalid_bookmark = InvalidRecordAddress,
        stInvalidPositionBlock = InvalidRecordAddress, stsInvalidRecordAddress = InvalidRecordAddress,
        /// <summary>
        /// ClientKeyBufferTooShort is 21; FailedToLoadBtrieveDLL and RecordManagerClosed on the
        /// next line are 20, ManagerOrRequestorInActive's value.
        /// </summary>
        ClientKeyBufferTooShort = KeyBufferTooShort,
        FailedToLoadBtrieveDLL = ManagerOrRequestorInActive, RecordManagerClosed = ManagerOrRequestorInActive,
        /// <summary>
        /// Most names from here through success are 0, OK's value; the few others on these lines
        /// are 12, FileNotFound's value.
        /// </summary>
        BTR_OK = OK, BTR_STATUS_NORMAL = OK, BTR_STATUS_OK = OK, BtrNoError = OK, BtrNoErrors = OK, BtrOK = OK,
        BtrOk = OK, BtrStatusOk = OK, Btr_NoError = OK, DS_Success = OK, DatOk = OK, DbNoError = OK,
        DdfFileNotFound = FileNotFound, DosFileNotFound = FileNotFound, DosOpenError = FileNotFound, Eof = OK, ErrorNone = OK, FileName = FileNotFound,
        MK_StatusNeverOccurred = OK, NO_ERROR = OK, NoError = OK, No_Error = OK, Noerror = OK, None = OK, Normal = OK,
        NormalCompletion = OK, NotError = OK, OKAY = OK, Offset = OK, Ok = OK, Okay = OK, OperationOK = OK,
        OperationSucceded = OK, OperationSuccessful = OK, ReachedEndOfFile = FileNotFound, Reply_OK = OK, STATUS_NORMAL = OK,
        SUCCESS = OK, StatusCodeSuccess = OK, StatusNoError = OK, StatusOK = OK, StatusOk = OK, StsNoError = OK,
        Success = OK, Successful = OK, __Success = OK, btrErrorNone = OK, cNoError = OK, ok = OK, stSuccess = OK,
        stsOK = OK, success = OK,
        /// <summary>
        /// RecordInUse and RecordLocked are 84, RecordOrPageLocked's value, as are
        /// ERROR_RECORD_IN_USE and ERROR_RECORD_IS_LOCKED below.
        /// </summary>
        RecordInUse = RecordOrPageLocked, RecordLocked = RecordOrPageLocked,
        /// <summary>
        /// BookmarkNotSet, InvalidPositioning and PositionError are 43. BookmarkNotSet differs only
        /// in case from bookmarkNotSet above; both names carry the same value.
        /// </summary>
        BookmarkNotSet = InvalidRecordAddress, InvalidPositioning = InvalidRecordAddress,
        PositionError = InvalidRecordAddress,
        /// <summary>
        /// BtrKeynoInvalid is 6, InvalidKey's value; BtrSuccess and LastStatusOK are 0.
        /// </summary>
        BtrKeynoInvalid = InvalidKey, BtrSuccess = OK, LastStatusOK = OK,
        BookmarkNotReady = InvalidRecordAddress, InvalidRecordNum = InvalidRecordAddress, OperationOk = OK,
        POSITION_NOT_SAVED = InvalidRecordAddress,
        ERROR_RECORD_IN_USE = RecordOrPageLocked, ERROR_RECORD_IS_LOCKED = RecordOrPageLocked
    }

    /// <summary>
    /// Members number 0 to 7 by position, every code is empty and each description is a label
    /// string, so the description is the only way to look them up:
    /// GetValue&lt;CallIBarLabels&gt;(PerformEnumerationAttributeField.Description, "encilHazards")
    /// returns Hazard (3). A member name and its description differ, so a label built from the
    /// member name does not equal the description text.
    /// </summary>
    public enum CallIBarLabels : int
    {
        [PerformEnumeration("", "encilSOP")]
        SOP,
        [PerformEnumeration("", "encilActionPlan")]
        ActionPlan,
        [PerformEnumeration("", "encilPreviousCalls")]
        PreviousCalls,
        [PerformEnumeration("", "encilHazards")]
        Hazard,
        [PerformEnumeration("", "encilSiteInfo")]
        SiteInfo,
        [PerformEnumeration("", "encilDirections")]
        Directions,
        [PerformEnumeration("", "encilCrossStreets")]
        CrossStreets,
        /// <summary>
        /// Hydrants is 7, the top value, so GetUpperBound&lt;CallIBarLabels&gt;() returns 7, and
        /// GetValue with an unknown label returns SOP (0).
        /// </summary>
        [PerformEnumeration("", "encilHydrants")]
        Hydrants
    }
}
