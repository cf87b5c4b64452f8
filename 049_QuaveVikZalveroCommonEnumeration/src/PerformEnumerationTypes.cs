using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Values are fixed explicitly and every code is empty, so look these up by description; a code
    /// search for "" returns NotAvailable.
    /// </summary>
    public enum AccidentEntryType : int
    {
        [PerformEnumeration("", "Not available")]
        NotAvailable = 0,
        [PerformEnumeration("", "Original accident-entry")]
        Traditional = 1,
        [PerformEnumeration("", "Paper-entry")]
        FormBased = 2,
        [PerformEnumeration("", "Crash system")]
        CrashBased = 3
    }

    /// <summary>
    /// Values follow declaration order from 0, so inserting or reordering members changes stored
    /// numbers; Assault is 0 and is what a search with an unknown code returns. Codes match
    /// exactly, so "A" never finds AggravatedAssault.
    /// </summary>
    public enum ArrestOffenseType : int
    {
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
        [PerformEnumeration("LO", "Larceny Over $100")]
        LarcenyOver100,
        [PerformEnumeration("LU", "Larceny Under $100")]
        LarcenyUnder100,
        [PerformEnumeration("LL", "Lewd and Lascivious Conduct")]
        LewdAndLasciviousConduct,
        [PerformEnumeration("MS", "Manslaughter")]
        Manslaughter,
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
        [PerformEnumeration("OTH", "Runaway/Status,CHINS")]
        Other
    }

    /// <summary>
    /// Values follow declaration order from 0; Parent is 0 and also the result of a search with no
    /// match.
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
        [PerformEnumeration("POL", "Other Police Department")]
        OtherPoliceDepartment,
        [PerformEnumeration("REL", "Other Relative")]
        OtherRelative,
        [PerformEnumeration("O", "Other")]
        Other
    }

    /// <summary>
    /// Values follow declaration order from 0; a code other than O, S or T yields OnView.
    /// </summary>
    public enum ArrestType : int
    {
        [PerformEnumeration("O", "On-View Arrest")]
        OnView,
        [PerformEnumeration("S", "Summoned or Cited")]
        SummonedOrCited,
        [PerformEnumeration("T", "Taken into Custody")]
        TakenIntoCustody,
    }

    /// <summary>
    /// Copy is 0, so an unset mode means copy.
    /// </summary>
    public enum AttachmentFileModeType : int
    {
        [PerformEnumeration("", "Copy")]
        Copy = 0,
        [PerformEnumeration("", "Move")]
        Move = 1
    }

    /// <summary>
    /// Descriptions are upper-case extensions without the dot and match case-sensitively, so "bat"
    /// or ".BAT" finds nothing and yields BAT, the 0 member, rather than UnknownFile. Member names
    /// differ from descriptions in places, such as cmd and Msg, so search by description.
    /// </summary>
    public enum AttachmentNonSupportedFileType : int
    {
        [PerformEnumeration("", "BAT")]
        BAT = 0,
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
        [PerformEnumeration("", "PLF")]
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
        [PerformEnumeration("", "Z")]
        Z = 57,
        [PerformEnumeration("", "ZIP")]
        ZIP = 58,
        [PerformEnumeration("", "ZUR")]
        ZUR = 59,
        [PerformEnumeration("", "UNKNOWN")]
        UnknownFile = 60
    }

    /// <summary>
    /// None carries code "N" and every other member an empty code, so a code search for "" returns
    /// JPG; an unmatched description yields None, the 0 member.
    /// </summary>
    public enum AttachmentNonSupportedImageFileType : int
    {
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
        [PerformEnumeration("", "UNKNOWN")]
	    UnknownImage = 17
    }


    /// <summary>
    /// Codes are two-digit strings unrelated to the member values, which run 0 to 22 in declaration
    /// order; AntiWhite is 0 while its code is "11". Convert through GetValue or GetAttribute,
    /// never by casting the code.
    /// </summary>
    public enum BiasMotivationType : int
    {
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
        /// None is 21, not 0; a search with no match yields AntiWhite, not None or Unknown.
        /// </summary>
        [PerformEnumeration("88", "None (no bias)")]
        None,
        [PerformEnumeration("99", "Unknown (offender's motivation not known)")]
        Unknown
    }

    /// <summary>
    /// Value 2 adds data encryption to 0 and value 3 adds it to 1, so bit 1 marks encryption and
    /// bit 0 read-only access without an owner.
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
    /// No attributes, so GetValue falls back to member names. ApiVersion6 is 1 and ApiVersion7 is
    /// 2, so the value is not the version number.
    /// </summary>
    public enum BtrApiVersion : int
    {
        ApiVersionUnknown = 0,
        ApiVersion6,
        ApiVersion7
    }

    /// <summary>
    /// No attributes, so GetValue matches member names; None is 0.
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
        Char
    }

    public enum BtrEngineType : int
    {
        EngineUnknown = 0,
        EngineWorkstation = 1,
        EngineClient = 2
    }

    /// <summary>
    /// Values are negative: GetLowerBound gives -4 and GetUpperBound 0.
    /// </summary>
    public enum BtrFileMode : int
    {
        AccessNormal = 0,
        AccessReadOnly = -2,
        AccessExclusive = -4
    }

    /// <summary>
    /// Values are fixed numbers with gaps at 12, 13 and 16; keep them as given rather than
    /// renumbering.
    /// </summary>
    public enum BtrKeyExtendedType : int
    {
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
        UnsignedBinary = 14,
        AutoIncrement = 15,
        Numericsts = 17
    }

    public enum BtrOpCode : int
    {
        /// <summary>
        /// None is -1, below Open at 0, so default(BtrOpCode) is Open, not None.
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
        SetDirectory = 17,
        GetDirectory = 18,
        BeginTransaction = 19,
        EndTransaction = 20,
        AbortTransaction = 21,
        GetPosition = 22,
        GetDirectChunk = 23,
        /// <summary>
        /// Shares 23 with GetDirectChunk, so Enum.GetName and ToString for 23 may give either name.
        /// </summary>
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
        ContinuousOperation = 42,
        GetByPercentage = 44,
        FindPercentage = 45,
        GetKey = 50,
        UpdateChunk = 53,
        /// <summary>
        /// Lock values are multiples of 100 and the other operation codes all stay below 100, so a
        /// sum such as 200 + 5 = 205 splits back into SingleRecordLock and GetEqual.
        /// </summary>
        SingleRecordWaitLock = 100,
        SingleRecordLock = 200,
        MultiRecordWaitLock = 300,
        MultiRecordLock = 400
    }

    /// <summary>
    /// OK is 0, so default(BtrStatus) reads as success. Values have gaps and reach 3006, so a table
    /// indexed by status would have holes.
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
        NoSystemLocks = 130,
        MoreThanFiveUsers = 133,
        /// <summary>
        /// Out of sequence with the rest; GetUpperBound for this enum gives 3006 from
        /// InvalidSession.
        /// </summary>
        MicrokernelShuttingDown = 1022,
        InvalidSession = 3006
    }

    /// <summary>
    /// Values follow declaration order from 0. Descriptions are exact strings that differ from
    /// member names, such as Hazard and "encilHazards", so search by description.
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
        [PerformEnumeration("", "encilHydrants")]
        Hydrants
    }
}
