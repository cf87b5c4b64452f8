namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    /// <summary>
    /// OffenseCodeType defines codes that represent a defined offense in an approved governmental
    /// reporting system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ucr/2.0")]
    public enum OffenseCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("240")]
        Item240,
        
        [System.Xml.Serialization.XmlEnumAttribute("36A")]
        Item36A,
        
        [System.Xml.Serialization.XmlEnumAttribute("26E")]
        Item26E,
        
        [System.Xml.Serialization.XmlEnumAttribute("510")]
        Item510,
        
        [System.Xml.Serialization.XmlEnumAttribute("11C")]
        Item11C,
        
        [System.Xml.Serialization.XmlEnumAttribute("90H")]
        Item90H,
        
        [System.Xml.Serialization.XmlEnumAttribute("220")]
        Item220,
        
        [System.Xml.Serialization.XmlEnumAttribute("23F")]
        Item23F,
        
        [System.Xml.Serialization.XmlEnumAttribute("13A")]
        Item13A,
        
        [System.Xml.Serialization.XmlEnumAttribute("23C")]
        Item23C,
        
        [System.Xml.Serialization.XmlEnumAttribute("26B")]
        Item26B,
        
        [System.Xml.Serialization.XmlEnumAttribute("200")]
        Item200,
        
        [System.Xml.Serialization.XmlEnumAttribute("100")]
        Item100,
        
        [System.Xml.Serialization.XmlEnumAttribute("290")]
        Item290,
        
        [System.Xml.Serialization.XmlEnumAttribute("09C")]
        Item09C,
        
        [System.Xml.Serialization.XmlEnumAttribute("23G")]
        Item23G,
        
        [System.Xml.Serialization.XmlEnumAttribute("90G")]
        Item90G,
        
        [System.Xml.Serialization.XmlEnumAttribute("23D")]
        Item23D,
        
        [System.Xml.Serialization.XmlEnumAttribute("39D")]
        Item39D,
        
        [System.Xml.Serialization.XmlEnumAttribute("90D")]
        Item90D,
        
        [System.Xml.Serialization.XmlEnumAttribute("250")]
        Item250,
        
        [System.Xml.Serialization.XmlEnumAttribute("90B")]
        Item90B,
        
        [System.Xml.Serialization.XmlEnumAttribute("90Z")]
        Item90Z,
        
        [System.Xml.Serialization.XmlEnumAttribute("26C")]
        Item26C,
        
        [System.Xml.Serialization.XmlEnumAttribute("23A")]
        Item23A,
        
        [System.Xml.Serialization.XmlEnumAttribute("09A")]
        Item09A,
        
        [System.Xml.Serialization.XmlEnumAttribute("23E")]
        Item23E,
        
        [System.Xml.Serialization.XmlEnumAttribute("90J")]
        Item90J,
        
        [System.Xml.Serialization.XmlEnumAttribute("270")]
        Item270,
        
        [System.Xml.Serialization.XmlEnumAttribute("35A")]
        Item35A,
        
        [System.Xml.Serialization.XmlEnumAttribute("520")]
        Item520,
        
        [System.Xml.Serialization.XmlEnumAttribute("36B")]
        Item36B,
        
        [System.Xml.Serialization.XmlEnumAttribute("39B")]
        Item39B,
        
        [System.Xml.Serialization.XmlEnumAttribute("23B")]
        Item23B,
        
        [System.Xml.Serialization.XmlEnumAttribute("40A")]
        Item40A,
        
        [System.Xml.Serialization.XmlEnumAttribute("13C")]
        Item13C,
        
        [System.Xml.Serialization.XmlEnumAttribute("90C")]
        Item90C,
        
        [System.Xml.Serialization.XmlEnumAttribute("210")]
        Item210,
        
        [System.Xml.Serialization.XmlEnumAttribute("11B")]
        Item11B,
        
        [System.Xml.Serialization.XmlEnumAttribute("40B")]
        Item40B,
        
        [System.Xml.Serialization.XmlEnumAttribute("35B")]
        Item35B,
        
        [System.Xml.Serialization.XmlEnumAttribute("90I")]
        Item90I,
        
        [System.Xml.Serialization.XmlEnumAttribute("280")]
        Item280,
        
        [System.Xml.Serialization.XmlEnumAttribute("13B")]
        Item13B,
        
        [System.Xml.Serialization.XmlEnumAttribute("26A")]
        Item26A,
        
        [System.Xml.Serialization.XmlEnumAttribute("23H")]
        Item23H,
        
        [System.Xml.Serialization.XmlEnumAttribute("90F")]
        Item90F,
        
        [System.Xml.Serialization.XmlEnumAttribute("26D")]
        Item26D,
        
        [System.Xml.Serialization.XmlEnumAttribute("90E")]
        Item90E,
        
        [System.Xml.Serialization.XmlEnumAttribute("09B")]
        Item09B,
        
        [System.Xml.Serialization.XmlEnumAttribute("39A")]
        Item39A,
        
        [System.Xml.Serialization.XmlEnumAttribute("370")]
        Item370,
        
        [System.Xml.Serialization.XmlEnumAttribute("90A")]
        Item90A,
        
        [System.Xml.Serialization.XmlEnumAttribute("120")]
        Item120,
        
        [System.Xml.Serialization.XmlEnumAttribute("11D")]
        Item11D,
        
        [System.Xml.Serialization.XmlEnumAttribute("11A")]
        Item11A,
        
        [System.Xml.Serialization.XmlEnumAttribute("39C")]
        Item39C,
    }
    
    /// <summary>
    /// DataType: PleaCategoryCodeType. The column length restricted to value "1".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ut_offender-tracking-misc/2.0")]
    public enum PleaCategoryCodeSimpleType {
        N,
        X,
        U,
        M,
        I,
        A,
        G,
        C,
    }
    
    /// <summary>
    /// The individual values of this type identify the different forms in which a person's name
    /// may be expressed.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/twpdes/2.0")]
    public enum ProperNameFormCategoryCodeSimpleType {
        
        /// <summary>
        /// A name of a specified form showing that form as the name's place(s) of origin by means of
        /// phonetic, literal, or symbolic change.
        /// </summary>
        Variant,
        
        /// <summary>
        /// A written representation of the original pronunciation of the name's components.
        /// </summary>
        Transliterated,
        
        /// <summary>
        /// The textual manifestation of the components of the name as they are found in their original
        /// language.
        /// </summary>
        Original,
        
        /// <summary>
        /// A name rendered in a standardized fashion.
        /// </summary>
        Normalized,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum RACCodeSimpleType {
        
        /// <summary>
        /// black (Black or African American as listed in the March 28, 2000, Federal Register,
        /// Vol.65, No.219 page 67)
        /// </summary>
        B,
        
        /// <summary>
        /// asian or Pacific Islander (Asian or Pacific Islander as listed in the March 28, 2000,
        /// Federal Register, Vol.65, No.219 page 67)
        /// </summary>
        A,
        
        /// <summary>
        /// white (White as listed in the March 28, 2000, Federal Register, Vol.65, No.219 page
        /// 67)
        /// </summary>
        W,
        
        /// <summary>
        /// unknown (Unknown)
        /// </summary>
        U,
        
        /// <summary>
        /// american Indian/Alaskan native (American Indian/Alaskan native as listed in the March
        /// 28, 2000, Federal Register, Vol.65, No.219 page 67)
        /// </summary>
        I,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum RESCodeSimpleType {
        BU,
        KE,
        GN,
        AG,
        BM,
        PU,
        MP,
        UK,
        FP,
        UM,
        LI,
        IO,
        JR,
        AN,
        NB,
        CW,
        OF,
        UT,
        TN,
        DP,
        GB,
        DA,
        MW,
        II,
        MD,
        RE,
        TU,
        AS,
        IE,
        GD,
        ZD,
        OS,
        WT,
        MK,
        GT,
        SN,
        IL,
        KY,
        GE,
        CP,
        DK,
        JN,
        GP,
        BN,
        ZB,
        HS,
        DG,
        JO,
        AT,
        HE,
        CV,
        NN,
        NX,
        WE,
        BZ,
        FC,
        CL,
        DW,
        MS,
        TM,
        IR,
        CM,
        OH,
        WD,
        CU,
        DB,
        NS,
        RI,
        SC,
        DS,
        BD,
        TD,
        IX,
        LA,
        PI,
        SL,
        EO,
        RU,
        CH,
        CI,
        SI,
        IQ,
        EU,
        DN,
        FN,
        BO,
        MR,
        MU,
        DV,
        FA,
        AI,
        ML,
        MB,
        NL,
        TG,
        NI,
        GA,
        LS,
        TC,
        NJ,
        OO,
        BJ,
        UY,
        DI,
        NE,
        PN,
        IS,
        MQ,
        NK,
        BW,
        WB,
        UZ,
        WL,
        LL,
        RV,
        SQ,
        ON,
        PT,
        ZR,
        LE,
        AL,
        IY,
        GK,
        DM,
        WV,
        DH,
        SH,
        KZ,
        EE,
        LF,
        ZC,
        NV,
        CT,
        AH,
        OG,
        SW,
        VI,
        AV,
        BR,
        KO,
        BH,
        MF,
        US,
        ES,
        CJ,
        PG,
        MY,
        TL,
        IN,
        SM,
        MH,
        RW,
        CR,
        ZA,
        HK,
        AQ,
        OR,
        AB,
        MI,
        NA,
        BI,
        BE,
        HA,
        TO,
        KH,
        FJ,
        QR,
        TF,
        PC,
        XX,
        VT,
        JA,
        KA,
        GS,
        NF,
        BY,
        EZ,
        BF,
        AX,
        BX,
        LO,
        RY,
        LY,
        PV,
        CE,
        AR,
        NR,
        SS,
        MM,
        YO,
        AE,
        DO,
        WN,
        NP,
        UG,
        RC,
        TW,
        HU,
        KB,
        ER,
        PR,
        EL,
        NT,
        NG,
        MT,
        GY,
        VZ,
        ET,
        NQ,
        PK,
        AJ,
        UC,
        BV,
        MX,
        GZ,
        SO,
        GI,
        RH,
        JM,
        BL,
        DD,
        YY,
        ZO,
        OA,
        DR,
        QA,
        FR,
        OK,
        EK,
        PB,
        FG,
        UR,
        NO,
        SG,
        PO,
        LT,
        BB,
        LN,
        OT,
        MO,
        ID,
        CS,
        BS,
        TH,
        KP,
        VV,
        NZ,
        GF,
        AD,
        OM,
        BA,
        SK,
        YT,
        FS,
        PA,
        SA,
        KW,
        GU,
        PM,
        HL,
        KC,
        TR,
        SF,
        VY,
        RR,
        BP,
        TX,
        TP,
        PQ,
        CF,
        AF,
        LX,
        AZ,
        YU,
        MN,
        TB,
        SZ,
        VL,
        NM,
        TK,
        IM,
        JI,
        BQ,
        RL,
        HN,
        PW,
        KT,
        DC,
        NY,
        FO,
        DL,
        PL,
        SR,
        TA,
        OC,
        VC,
        CD,
        ME,
        PF,
        DF,
        UV,
        IA,
        SU,
        NW,
        GC,
        LP,
        LB,
        RB,
        HT,
        SY,
        KN,
        TV,
        CY,
        FX,
        DT,
        BT,
        WS,
        FL,
        GO,
        CC,
        EN,
        GG,
        TJ,
        RA,
        WF,
        BC,
        HD,
        WY,
        KK,
        SP,
        BK,
        NU,
        VB,
        RG,
        FD,
        MC,
        MV,
        GM,
        SD,
        YG,
        AA,
        SJ,
        TY,
        CZ,
        HO,
        KI,
        ND,
        VA,
        TE,
        EY,
        RF,
        LC,
        BG,
        OI,
        TS,
        RS,
        JU,
        SE,
        ZM,
        NC,
        AP,
        IB,
        GJ,
        PE,
        IC,
        IW,
        WK,
        SV,
        LH,
        NH,
        IU,
        DJ,
        KU,
        ZI,
        AU,
        LU,
        MJ,
        MZ,
        TZ,
        AK,
        GR,
        TT,
        CG,
        PS,
        JE,
        AO,
        CQ,
        MG,
        LD,
        QU,
        HR,
        PD,
        SB,
        JL,
        CB,
        IT,
    }
    
    /// <summary>
    /// The letter 'E' to indicate a license plate of colored background with contrasting color
    /// lettering as delineated in ANSI D20.1
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum RegistrationPlateColorCodeSimpleType {
        E,
        W,
        O,
        I,
        N,
        K,
        R,
        G,
        B,
        A,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum RegistrationStatusCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("00")]
        Item00,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
    }
    
    /// <summary>
    /// This defines additional information regarding the registration status and can be used
    /// alone or in conjunction with the registration status code.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum RegistrationStatusDetailCodeSimpleType {
        
        A,
        
        T,
        
        P,
        
        N,
        
        B,
        
        E,
        
        S,
        
        L,
        
        J,
        
        Q,
        
        F,
        
        C,
        
        H,
        
        U,
        
        R,
        
        D,
        
        K,
        
        G,
        
        I,
        
        O,
        
        M,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum SEXCodeSimpleType {
        
        /// <summary>
        /// unknown (Unknown)
        /// </summary>
        U,
        
        /// <summary>
        /// male (Male as listed in the March 28, 2000, Federal Register, Vol.65, No.219 page 67)
        /// </summary>
        M,
        
        /// <summary>
        /// female (Female as listed in the March 28, 2000, Federal Register, Vol.65, No.219 page
        /// 67)
        /// </summary>
        F,
    }
    
    /// <summary>
    /// The type of authorization for the search.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum SearchAuthorizationCodeSimpleType {
        
        /// <summary>
        /// No, the person being searched has not authorized a search and no other circumstances permit a nonconsensual search.
        /// </summary>
        N,
        
        /// <summary>
        /// Consent, the person being searched has permitted the search to occur.
        /// </summary>
        C,
        
        /// <summary>
        /// Inventory, the person being searched has were being detained and has access to their property, which must be taken with the person.
        /// </summary>
        I,
        
        /// <summary>
        /// Other, this includes searches incidental to arrest, search warrants, third party consent (spouse, child parent, etc).
        /// </summary>
        O,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum SmogCertificateCodeSimpleType {
        B,
        Y,
        N,
        E,
    }
    
    /// <summary>
    /// The 'Unknown/Did Not Disclose' value (M) is an industry standard value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum SubjectEthnicityCodeSimpleType {
        
        /// <summary>
        /// Hispanic
        /// </summary>
        H,
        
        /// <summary>
        /// Non-Hispanic (Not of Hispanic Ethnicity)
        /// </summary>
        N,
        
        /// <summary>
        /// Unknown/Did Not Disclose
        /// </summary>
        M,
    }
    
    /// <summary>
    /// The values for the subject race code are derived from the FBI's Criminal Justice Information
    /// Services (CJIS) NCIC2000 Codes manual.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum SubjectRaceCodeSimpleType {
        
        /// <summary>
        /// A white person is any of the original peoples of Europe, North Africa, or the Middle East.
        /// </summary>
        W,
        
        /// <summary>
        /// A black person is any of the original peoples of Sub-Saharan Africa.
        /// </summary>
        B,
        
        /// <summary>
        /// An American Indian or Alaskan Native is any of the original peoples of North and South
        /// America (including Central America), and who maintains cultural identification through
        /// tribal affiliation or community recognition.
        /// </summary>
        I,
        
        /// <summary>
        /// An asian Pacific Islander is any of the original peoples of the Far East, Southeast Asia,
        /// the Indian subcontinent, or the Pacific Islands. This area includes, for example, China,
        /// India, Japan, Korea, the Philippine Islands, and Samoa.
        /// </summary>
        A,
    }
    
    /// <summary>
    /// A structure to identify the subject's biological sex.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum SubjectSexCodeSimpleType {
        
        /// <summary>
        /// Biologically male
        /// </summary>
        M,
        
        /// <summary>
        /// Biologically female
        /// </summary>
        F,
    }
    
    /// <summary>
    /// DataType: SubmissionStatusCodeType. The column length restricted to value "30".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum SubmissionStatusCodeSimpleType {
        Acknowledged,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Acknowledge")]
        NotAcknowledge,
        
        [System.Xml.Serialization.XmlEnumAttribute("ERROR:000001")]
        ERROR000001,
        
        [System.Xml.Serialization.XmlEnumAttribute("ERROR:000002")]
        ERROR000002,
        
        [System.Xml.Serialization.XmlEnumAttribute("ERROR:000004")]
        ERROR000004,
        
        [System.Xml.Serialization.XmlEnumAttribute("ERROR:000005")]
        ERROR000005,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/unece_rec20-misc/2.0")]
    public enum TimeCodeSimpleType {
        D42,
        B52,
        HUR,
        WEE,
        C26,
        ANN,
        MON,
        DAY,
        MIN,
        B98,
        C47,
        SEC,
    }

    /// <summary>
    /// The code which identifies the current status of the vehicle title record.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum TitleStatusCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("00")]
        Item00,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("97")]
        Item97,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Item17,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
    }
    
    /// <summary>
    /// The 'TransactionType' allow us to identify what the action being taken in the current electronic
    /// submission.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cjis.ct/niem/cjis-codes/1.0")]
    public enum TransactionType {
        Test,
        Add,
        Modify,
        Remove,
        Expunge,
        Query,
        Response,
        MessageRequest,
        Notification,
        Acknowledgement,
        ErrorNotification,
    }
}
