namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum VMOCodeSimpleType {
        
        /// <remarks/>
        RRU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("880")]
        Item880,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("616")]
        Item616,
        
        /// <remarks/>
        EXC,
        
        /// <remarks/>
        IMP,
        
        /// <remarks/>
        CL4,
        
        /// <remarks/>
        LOY,
        
        /// <remarks/>
        SLX,
        
        /// <remarks/>
        REA,
        
        /// <remarks/>
        FZA,
        
        /// <remarks/>
        PRE,
        
        /// <remarks/>
        ECP,
        
        /// <remarks/>
        NEO,
        
        /// <remarks/>
        GIS,
        
        /// <remarks/>
        X90,
        
        /// <remarks/>
        DAU,
        
        /// <remarks/>
        M45,
        
        /// <remarks/>
        HEL,
        
        /// <remarks/>
        XKR,
        
        /// <remarks/>
        I35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("635")]
        Item635,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("34L")]
        Item34L,
        
        /// <remarks/>
        MAL,
        
        /// <remarks/>
        PER,
        
        /// <remarks/>
        COR,
        
        /// <remarks/>
        STA,
        
        /// <remarks/>
        ASC,
        
        /// <remarks/>
        VAR,
        
        /// <remarks/>
        GRA,
        
        /// <remarks/>
        Q45,
        
        /// <remarks/>
        F15,
        
        /// <remarks/>
        SRA,
        
        /// <remarks/>
        LTD,
        
        /// <remarks/>
        IPR,
        
        /// <remarks/>
        T10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACUR-EL")]
        ACUREL,
        
        /// <remarks/>
        REQ,
        
        /// <remarks/>
        S22,
        
        /// <remarks/>
        SOM,
        
        /// <remarks/>
        RX4,
        
        /// <remarks/>
        FRT,
        
        /// <remarks/>
        BAL,
        
        /// <remarks/>
        PAR,
        
        /// <remarks/>
        ELN,
        
        /// <remarks/>
        VUE,
        
        /// <remarks/>
        V70,
        
        /// <remarks/>
        HU3,
        
        /// <remarks/>
        TNC,
        
        /// <remarks/>
        R16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("960")]
        Item960,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("765")]
        Item765,
        
        /// <remarks/>
        FNZ,
        
        /// <remarks/>
        TC,
        
        /// <remarks/>
        TOP,
        
        /// <remarks/>
        RIO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("131")]
        Item131,
        
        /// <remarks/>
        MUS,
        
        /// <remarks/>
        UNO,
        
        /// <remarks/>
        R10,
        
        /// <remarks/>
        MNH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("24L")]
        Item24L,
        
        /// <remarks/>
        E10,
        
        /// <remarks/>
        GS4,
        
        /// <remarks/>
        TI,
        
        /// <remarks/>
        FRF,
        
        /// <remarks/>
        MC1,
        
        /// <remarks/>
        VIC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("32I")]
        Item32I,
        
        /// <remarks/>
        AZR,
        
        /// <remarks/>
        EVE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("612")]
        Item612,
        
        /// <remarks/>
        MGB,
        
        /// <remarks/>
        PIO,
        
        /// <remarks/>
        ALO,
        
        /// <remarks/>
        JTS,
        
        /// <remarks/>
        R33,
        
        /// <remarks/>
        CAP,
        
        /// <remarks/>
        ENT,
        
        /// <remarks/>
        CMM,
        
        /// <remarks/>
        J30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("300")]
        Item300,
        
        /// <remarks/>
        OMI,
        
        /// <remarks/>
        JAL,
        
        /// <remarks/>
        EC1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("130")]
        Item130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("420")]
        Item420,
        
        /// <remarks/>
        MAR,
        
        /// <remarks/>
        DEV,
        
        /// <remarks/>
        MED,
        
        /// <remarks/>
        RIC,
        
        /// <remarks/>
        XB,
        
        /// <remarks/>
        FCX,
        
        /// <remarks/>
        TES,
        
        /// <remarks/>
        ROY,
        
        /// <remarks/>
        VNQ,
        
        /// <remarks/>
        SPI,
        
        /// <remarks/>
        MKT,
        
        /// <remarks/>
        SOL,
        
        /// <remarks/>
        AZT,
        
        /// <remarks/>
        TRL,
        
        /// <remarks/>
        ASP,
        
        /// <remarks/>
        FES,
        
        /// <remarks/>
        HAW,
        
        /// <remarks/>
        TR4,
        
        /// <remarks/>
        MK7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("95")]
        Item95,
        
        /// <remarks/>
        RAG,
        
        /// <remarks/>
        EQX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("540")]
        Item540,
        
        /// <remarks/>
        SX4,
        
        /// <remarks/>
        NIA,
        
        /// <remarks/>
        SID,
        
        /// <remarks/>
        OCT,
        
        /// <remarks/>
        DB7,
        
        /// <remarks/>
        MAN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("151")]
        Item151,
        
        /// <remarks/>
        BRA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("350")]
        Item350,
        
        /// <remarks/>
        DUE,
        
        /// <remarks/>
        MIS,
        
        /// <remarks/>
        PIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("924")]
        Item924,
        
        /// <remarks/>
        GLD,
        
        /// <remarks/>
        OLY,
        
        /// <remarks/>
        TSP,
        
        /// <remarks/>
        CL6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2CV")]
        Item2CV,
        
        /// <remarks/>
        DEL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("74I")]
        Item74I,
        
        /// <remarks/>
        CHI,
        
        /// <remarks/>
        CPR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442")]
        Item442,
        
        /// <remarks/>
        VEN,
        
        /// <remarks/>
        IMA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("206")]
        Item206,
        
        /// <remarks/>
        TRB,
        
        /// <remarks/>
        PRO,
        
        /// <remarks/>
        MIG,
        
        /// <remarks/>
        SAX,
        
        /// <remarks/>
        LON,
        
        /// <remarks/>
        TSX,
        
        /// <remarks/>
        TAL,
        
        /// <remarks/>
        CRA,
        
        /// <remarks/>
        TVL,
        
        /// <remarks/>
        ARI,
        
        /// <remarks/>
        SCO,
        
        /// <remarks/>
        E42,
        
        /// <remarks/>
        AAV,
        
        /// <remarks/>
        PTH,
        
        /// <remarks/>
        TYP,
        
        /// <remarks/>
        RAN,
        
        /// <remarks/>
        TGA,
        
        /// <remarks/>
        SIL,
        
        /// <remarks/>
        STO,
        
        /// <remarks/>
        CEN,
        
        /// <remarks/>
        ADV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("710")]
        Item710,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("98")]
        Item98,
        
        /// <remarks/>
        F55,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4R")]
        Item4R,
        
        /// <remarks/>
        KHA,
        
        /// <remarks/>
        SPS,
        
        /// <remarks/>
        MK2,
        
        /// <remarks/>
        GOL,
        
        /// <remarks/>
        G4,
        
        /// <remarks/>
        KA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("203")]
        Item203,
        
        /// <remarks/>
        MAI,
        
        /// <remarks/>
        COQ,
        
        /// <remarks/>
        CM6,
        
        /// <remarks/>
        MGO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("928")]
        Item928,
        
        /// <remarks/>
        MOD,
        
        /// <remarks/>
        FRS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("190")]
        Item190,
        
        /// <remarks/>
        ECO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        
        /// <remarks/>
        MIC,
        
        /// <remarks/>
        ULT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("525")]
        Item525,
        
        /// <remarks/>
        CYC,
        
        /// <remarks/>
        LW,
        
        /// <remarks/>
        RL,
        
        /// <remarks/>
        FRY,
        
        /// <remarks/>
        SAB,
        
        /// <remarks/>
        QST,
        
        /// <remarks/>
        KR,
        
        /// <remarks/>
        SSP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("220")]
        Item220,
        
        /// <remarks/>
        XJ,
        
        /// <remarks/>
        XK8,
        
        /// <remarks/>
        AMA,
        
        /// <remarks/>
        SAT,
        
        /// <remarks/>
        MOA,
        
        /// <remarks/>
        WAV,
        
        /// <remarks/>
        CIM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("575")]
        Item575,
        
        /// <remarks/>
        RNG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        
        /// <remarks/>
        MTA,
        
        /// <remarks/>
        C70,
        
        /// <remarks/>
        VOG,
        
        /// <remarks/>
        DEM,
        
        /// <remarks/>
        ELD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("244")]
        Item244,
        
        /// <remarks/>
        FLS,
        
        /// <remarks/>
        XT6,
        
        /// <remarks/>
        DP,
        
        /// <remarks/>
        HOM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("456")]
        Item456,
        
        /// <remarks/>
        SUF,
        
        /// <remarks/>
        LYN,
        
        /// <remarks/>
        GLC,
        
        /// <remarks/>
        R35,
        
        /// <remarks/>
        PRM,
        
        /// <remarks/>
        LAR,
        
        /// <remarks/>
        CRO,
        
        /// <remarks/>
        SL2,
        
        /// <remarks/>
        S90,
        
        /// <remarks/>
        G43,
        
        /// <remarks/>
        LK5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Item25,
        
        /// <remarks/>
        VAN,
        
        /// <remarks/>
        AVO,
        
        /// <remarks/>
        NSX,
        
        /// <remarks/>
        GT0,
        
        /// <remarks/>
        FBD,
        
        /// <remarks/>
        NBR,
        
        /// <remarks/>
        TG0,
        
        /// <remarks/>
        VEC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("320")]
        Item320,
        
        /// <remarks/>
        CMD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("750")]
        Item750,
        
        /// <remarks/>
        MZ3,
        
        /// <remarks/>
        CAT,
        
        /// <remarks/>
        SDK,
        
        /// <remarks/>
        POL,
        
        /// <remarks/>
        GAL,
        
        /// <remarks/>
        VIL,
        
        /// <remarks/>
        OUT,
        
        /// <remarks/>
        Q56,
        
        /// <remarks/>
        LOT,
        
        /// <remarks/>
        FUL,
        
        /// <remarks/>
        ARN,
        
        /// <remarks/>
        LID,
        
        /// <remarks/>
        SED,
        
        /// <remarks/>
        U10,
        
        /// <remarks/>
        GON,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113")]
        Item113,
        
        /// <remarks/>
        MGC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7LR")]
        Item7LR,
        
        /// <remarks/>
        A40,
        
        /// <remarks/>
        T15,
        
        /// <remarks/>
        LR3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("380")]
        Item380,
        
        /// <remarks/>
        CTA,
        
        /// <remarks/>
        ETY,
        
        /// <remarks/>
        RC,
        
        /// <remarks/>
        GL,
        
        /// <remarks/>
        MZ5,
        
        /// <remarks/>
        SUN,
        
        /// <remarks/>
        GRM,
        
        /// <remarks/>
        ELI,
        
        /// <remarks/>
        F45,
        
        /// <remarks/>
        IS3,
        
        /// <remarks/>
        DEF,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("528")]
        Item528,
        
        /// <remarks/>
        C8,
        
        /// <remarks/>
        JAV,
        
        /// <remarks/>
        CRU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("626")]
        Item626,
        
        /// <remarks/>
        CL5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("430")]
        Item430,
        
        /// <remarks/>
        C22,
        
        /// <remarks/>
        XJ6,
        
        /// <remarks/>
        YAR,
        
        /// <remarks/>
        WIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("129")]
        Item129,
        
        /// <remarks/>
        POW,
        
        /// <remarks/>
        NEV,
        
        /// <remarks/>
        MAU,
        
        /// <remarks/>
        TOY,
        
        /// <remarks/>
        V35,
        
        /// <remarks/>
        RCH,
        
        /// <remarks/>
        CW1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400")]
        Item400,
        
        /// <remarks/>
        CAV,
        
        /// <remarks/>
        INT,
        
        /// <remarks/>
        CNF,
        
        /// <remarks/>
        M6,
        
        /// <remarks/>
        ANG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("911")]
        Item911,
        
        /// <remarks/>
        AOW,
        
        /// <remarks/>
        HUS,
        
        /// <remarks/>
        JUS,
        
        /// <remarks/>
        CVR,
        
        /// <remarks/>
        LEO,
        
        /// <remarks/>
        MZ6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("404")]
        Item404,
        
        /// <remarks/>
        VED,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("808")]
        Item808,
        
        /// <remarks/>
        PHT,
        
        /// <remarks/>
        B22,
        
        /// <remarks/>
        X5,
        
        /// <remarks/>
        SSK,
        
        /// <remarks/>
        LBY,
        
        /// <remarks/>
        GOF,
        
        /// <remarks/>
        RAH,
        
        /// <remarks/>
        ULY,
        
        /// <remarks/>
        EPD,
        
        /// <remarks/>
        BRW,
        
        /// <remarks/>
        S40,
        
        /// <remarks/>
        VIR,
        
        /// <remarks/>
        BUG,
        
        /// <remarks/>
        AGT,
        
        /// <remarks/>
        EXE,
        
        /// <remarks/>
        STE,
        
        /// <remarks/>
        MUL,
        
        /// <remarks/>
        TRZ,
        
        /// <remarks/>
        C25,
        
        /// <remarks/>
        SPE,
        
        /// <remarks/>
        NIV,
        
        /// <remarks/>
        RNO,
        
        /// <remarks/>
        OAS,
        
        /// <remarks/>
        COU,
        
        /// <remarks/>
        CBO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("128")]
        Item128,
        
        /// <remarks/>
        G40,
        
        /// <remarks/>
        GIT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("208")]
        Item208,
        
        /// <remarks/>
        I30,
        
        /// <remarks/>
        SL6,
        
        /// <remarks/>
        SFE,
        
        /// <remarks/>
        AVA,
        
        /// <remarks/>
        LAN,
        
        /// <remarks/>
        SCA,
        
        /// <remarks/>
        XTR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("75L")]
        Item75L,
        
        /// <remarks/>
        SUB,
        
        /// <remarks/>
        MEX,
        
        /// <remarks/>
        DEN,
        
        /// <remarks/>
        SQA,
        
        /// <remarks/>
        R8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2ZX")]
        Item2ZX,
        
        /// <remarks/>
        AA6,
        
        /// <remarks/>
        MIU,
        
        /// <remarks/>
        SL5,
        
        /// <remarks/>
        PTA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("520")]
        Item520,
        
        /// <remarks/>
        MIN,
        
        /// <remarks/>
        V40,
        
        /// <remarks/>
        TBZ,
        
        /// <remarks/>
        LT2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("323")]
        Item323,
        
        /// <remarks/>
        L43,
        
        /// <remarks/>
        VRN,
        
        /// <remarks/>
        CJ8,
        
        /// <remarks/>
        RSX,
        
        /// <remarks/>
        FSY,
        
        /// <remarks/>
        ENS,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        KAP,
        
        /// <remarks/>
        GTV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("745")]
        Item745,
        
        /// <remarks/>
        RRV,
        
        /// <remarks/>
        MOY,
        
        /// <remarks/>
        BEA,
        
        /// <remarks/>
        RGL,
        
        /// <remarks/>
        F10,
        
        /// <remarks/>
        TR3,
        
        /// <remarks/>
        TRN,
        
        /// <remarks/>
        CIV,
        
        /// <remarks/>
        PON,
        
        /// <remarks/>
        BAV,
        
        /// <remarks/>
        DB6,
        
        /// <remarks/>
        XE,
        
        /// <remarks/>
        MAT,
        
        /// <remarks/>
        HUM,
        
        /// <remarks/>
        DAS,
        
        /// <remarks/>
        LAU,
        
        /// <remarks/>
        TCN,
        
        /// <remarks/>
        GT,
        
        /// <remarks/>
        LUV,
        
        /// <remarks/>
        SW,
        
        /// <remarks/>
        FUS,
        
        /// <remarks/>
        LMA,
        
        /// <remarks/>
        BON,
        
        /// <remarks/>
        BEL,
        
        /// <remarks/>
        B30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("348")]
        Item348,
        
        /// <remarks/>
        ROA,
        
        /// <remarks/>
        LBN,
        
        /// <remarks/>
        F85,
        
        /// <remarks/>
        TIG,
        
        /// <remarks/>
        RDR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("633")]
        Item633,
        
        /// <remarks/>
        FLE,
        
        /// <remarks/>
        TOR,
        
        /// <remarks/>
        ML4,
        
        /// <remarks/>
        SPN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("93")]
        Item93,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("944")]
        Item944,
        
        /// <remarks/>
        MK3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("230")]
        Item230,
        
        /// <remarks/>
        ITA,
        
        /// <remarks/>
        ATR,
        
        /// <remarks/>
        CAM,
        
        /// <remarks/>
        AM6,
        
        /// <remarks/>
        FE,
        
        /// <remarks/>
        XK,
        
        /// <remarks/>
        RDV,
        
        /// <remarks/>
        CAL,
        
        /// <remarks/>
        CNT,
        
        /// <remarks/>
        PHO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("219")]
        Item219,
        
        /// <remarks/>
        RX7,
        
        /// <remarks/>
        STY,
        
        /// <remarks/>
        AST,
        
        /// <remarks/>
        PAT,
        
        /// <remarks/>
        BRT,
        
        /// <remarks/>
        CJ6,
        
        /// <remarks/>
        SWI,
        
        /// <remarks/>
        EGT,
        
        /// <remarks/>
        SAL,
        
        /// <remarks/>
        HLX,
        
        /// <remarks/>
        PRV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("360")]
        Item360,
        
        /// <remarks/>
        DTS,
        
        /// <remarks/>
        ZEP,
        
        /// <remarks/>
        L6,
        
        /// <remarks/>
        SRX,
        
        /// <remarks/>
        ML3,
        
        /// <remarks/>
        TR8,
        
        /// <remarks/>
        CAB,
        
        /// <remarks/>
        GLX,
        
        /// <remarks/>
        TK,
        
        /// <remarks/>
        PLA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("740")]
        Item740,
        
        /// <remarks/>
        VEL,
        
        /// <remarks/>
        GSP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("930")]
        Item930,
        
        /// <remarks/>
        SCI,
        
        /// <remarks/>
        COL,
        
        /// <remarks/>
        CCR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("560")]
        Item560,
        
        /// <remarks/>
        EDV,
        
        /// <remarks/>
        KOR,
        
        /// <remarks/>
        ISE,
        
        /// <remarks/>
        LS,
        
        /// <remarks/>
        E50,
        
        /// <remarks/>
        PUN,
        
        /// <remarks/>
        SAM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("125")]
        Item125,
        
        /// <remarks/>
        LS8,
        
        /// <remarks/>
        R12,
        
        /// <remarks/>
        RDX,
        
        /// <remarks/>
        PHA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("825")]
        Item825,
        
        /// <remarks/>
        OPT,
        
        /// <remarks/>
        WELREREN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("002")]
        Item002,
        
        /// <remarks/>
        XJR,
        
        /// <remarks/>
        SYC,
        
        /// <remarks/>
        GPA,
        
        /// <remarks/>
        FPR,
        
        /// <remarks/>
        CST,
        
        /// <remarks/>
        C24,
        
        /// <remarks/>
        SON,
        
        /// <remarks/>
        GLW,
        
        /// <remarks/>
        FLA,
        
        /// <remarks/>
        THA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444")]
        Item444,
        
        /// <remarks/>
        ELL,
        
        /// <remarks/>
        AVN,
        
        /// <remarks/>
        AV,
        
        /// <remarks/>
        MTZ,
        
        /// <remarks/>
        DUN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("356")]
        Item356,
        
        /// <remarks/>
        G55,
        
        /// <remarks/>
        KAD,
        
        /// <remarks/>
        R32,
        
        /// <remarks/>
        HOL,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        CRF,
        
        /// <remarks/>
        BVD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("733")]
        Item733,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("180")]
        Item180,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("245")]
        Item245,
        
        /// <remarks/>
        XC7,
        
        /// <remarks/>
        A10,
        
        /// <remarks/>
        V8,
        
        /// <remarks/>
        A2,
        
        /// <remarks/>
        THU,
        
        /// <remarks/>
        AMG,
        
        /// <remarks/>
        SIW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("310")]
        Item310,
        
        /// <remarks/>
        DLM,
        
        /// <remarks/>
        F35,
        
        /// <remarks/>
        SNI,
        
        /// <remarks/>
        CRL,
        
        /// <remarks/>
        SER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("504")]
        Item504,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1LS")]
        Item1LS,
        
        /// <remarks/>
        TRS,
        
        /// <remarks/>
        VIS,
        
        /// <remarks/>
        MK5,
        
        /// <remarks/>
        CIR,
        
        /// <remarks/>
        BET,
        
        /// <remarks/>
        AS6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("510")]
        Item510,
        
        /// <remarks/>
        SKH,
        
        /// <remarks/>
        CJ5,
        
        /// <remarks/>
        SEP,
        
        /// <remarks/>
        CSM,
        
        /// <remarks/>
        C65,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("280")]
        Item280,
        
        /// <remarks/>
        VGR,
        
        /// <remarks/>
        TL,
        
        /// <remarks/>
        XJ8,
        
        /// <remarks/>
        TER,
        
        /// <remarks/>
        A55,
        
        /// <remarks/>
        D21,
        
        /// <remarks/>
        GVY,
        
        /// <remarks/>
        CLD,
        
        /// <remarks/>
        ESC,
        
        /// <remarks/>
        G5,
        
        /// <remarks/>
        DUS,
        
        /// <remarks/>
        SB,
        
        /// <remarks/>
        M35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("450")]
        Item450,
        
        /// <remarks/>
        RX2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2P2")]
        Item2P2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("62")]
        Item62,
        
        /// <remarks/>
        DAY,
        
        /// <remarks/>
        CPE,
        
        /// <remarks/>
        HOT,
        
        /// <remarks/>
        XTY,
        
        /// <remarks/>
        SUP,
        
        /// <remarks/>
        MOC,
        
        /// <remarks/>
        DED,
        
        /// <remarks/>
        INS,
        
        /// <remarks/>
        SNF,
        
        /// <remarks/>
        MEA,
        
        /// <remarks/>
        LES,
        
        /// <remarks/>
        NX,
        
        /// <remarks/>
        VAL,
        
        /// <remarks/>
        CVN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("545")]
        Item545,
        
        /// <remarks/>
        M30,
        
        /// <remarks/>
        TTN,
        
        /// <remarks/>
        B25,
        
        /// <remarks/>
        X3,
        
        /// <remarks/>
        TR6,
        
        /// <remarks/>
        G25,
        
        /// <remarks/>
        COB,
        
        /// <remarks/>
        OXF,
        
        /// <remarks/>
        GRE,
        
        /// <remarks/>
        SPT,
        
        /// <remarks/>
        LX,
        
        /// <remarks/>
        QTO,
        
        /// <remarks/>
        V12,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3GT")]
        Item3GT,
        
        /// <remarks/>
        XST,
        
        /// <remarks/>
        A3,
        
        /// <remarks/>
        XG,
        
        /// <remarks/>
        RAW,
        
        /// <remarks/>
        RAP,
        
        /// <remarks/>
        CH2,
        
        /// <remarks/>
        ACV,
        
        /// <remarks/>
        TRV,
        
        /// <remarks/>
        SEN,
        
        /// <remarks/>
        BOR,
        
        /// <remarks/>
        AX,
        
        /// <remarks/>
        MET,
        
        /// <remarks/>
        RAB,
        
        /// <remarks/>
        C32,
        
        /// <remarks/>
        KIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("533")]
        Item533,
        
        /// <remarks/>
        SSR,
        
        /// <remarks/>
        DL,
        
        /// <remarks/>
        C10,
        
        /// <remarks/>
        TAU,
        
        /// <remarks/>
        F65,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("228")]
        Item228,
        
        /// <remarks/>
        VEM,
        
        /// <remarks/>
        PNT,
        
        /// <remarks/>
        MTS,
        
        /// <remarks/>
        FOX,
        
        /// <remarks/>
        CJ7,
        
        /// <remarks/>
        AA4,
        
        /// <remarks/>
        S55,
        
        /// <remarks/>
        RA,
        
        /// <remarks/>
        FX4,
        
        /// <remarks/>
        MGT,
        
        /// <remarks/>
        MER,
        
        /// <remarks/>
        F25,
        
        /// <remarks/>
        CE,
        
        /// <remarks/>
        FIE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("26S")]
        Item26S,
        
        /// <remarks/>
        SCP,
        
        /// <remarks/>
        GHI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("92")]
        Item92,
        
        /// <remarks/>
        ELA,
        
        /// <remarks/>
        TRE,
        
        /// <remarks/>
        ENZ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325")]
        Item325,
        
        /// <remarks/>
        ID9,
        
        /// <remarks/>
        VIV,
        
        /// <remarks/>
        CTY,
        
        /// <remarks/>
        SPO,
        
        /// <remarks/>
        EL,
        
        /// <remarks/>
        SIG,
        
        /// <remarks/>
        LUC,
        
        /// <remarks/>
        Z3,
        
        /// <remarks/>
        ACC,
        
        /// <remarks/>
        DRA,
        
        /// <remarks/>
        PLT,
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        G75,
        
        /// <remarks/>
        ROD,
        
        /// <remarks/>
        SCT,
        
        /// <remarks/>
        LEB,
        
        /// <remarks/>
        PRI,
        
        /// <remarks/>
        PLU,
        
        /// <remarks/>
        L7,
        
        /// <remarks/>
        VOY,
        
        /// <remarks/>
        SIC,
        
        /// <remarks/>
        XJ4,
        
        /// <remarks/>
        WAG,
        
        /// <remarks/>
        SAR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("550")]
        Item550,
        
        /// <remarks/>
        SL3,
        
        /// <remarks/>
        ENV,
        
        /// <remarks/>
        M12,
        
        /// <remarks/>
        TT,
        
        /// <remarks/>
        CTS,
        
        /// <remarks/>
        AMB,
        
        /// <remarks/>
        ION,
        
        /// <remarks/>
        D19,
        
        /// <remarks/>
        BJA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("84C")]
        Item84C,
        
        /// <remarks/>
        STD,
        
        /// <remarks/>
        JMY,
        
        /// <remarks/>
        AS8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("97")]
        Item97,
        
        /// <remarks/>
        GRD,
        
        /// <remarks/>
        AUR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2SX")]
        Item2SX,
        
        /// <remarks/>
        SPC,
        
        /// <remarks/>
        REB,
        
        /// <remarks/>
        BAC,
        
        /// <remarks/>
        AMX,
        
        /// <remarks/>
        SLS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("412")]
        Item412,
        
        /// <remarks/>
        STR,
        
        /// <remarks/>
        B20,
        
        /// <remarks/>
        GTI,
        
        /// <remarks/>
        COY,
        
        /// <remarks/>
        ODY,
        
        /// <remarks/>
        LCR,
        
        /// <remarks/>
        MX6,
        
        /// <remarks/>
        C36,
        
        /// <remarks/>
        APO,
        
        /// <remarks/>
        GLT,
        
        /// <remarks/>
        S33,
        
        /// <remarks/>
        SPR,
        
        /// <remarks/>
        CLA,
        
        /// <remarks/>
        XC9,
        
        /// <remarks/>
        J12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("505")]
        Item505,
        
        /// <remarks/>
        MOT,
        
        /// <remarks/>
        SLR,
        
        /// <remarks/>
        CNC,
        
        /// <remarks/>
        UPL,
        
        /// <remarks/>
        XKE,
        
        /// <remarks/>
        FUT,
        
        /// <remarks/>
        E45,
        
        /// <remarks/>
        QX4,
        
        /// <remarks/>
        SR5,
        
        /// <remarks/>
        XL7,
        
        /// <remarks/>
        EPC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524")]
        Item524,
        
        /// <remarks/>
        MAG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("425")]
        Item425,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("38L")]
        Item38L,
        
        /// <remarks/>
        CON,
        
        /// <remarks/>
        AUD,
        
        /// <remarks/>
        FB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("90A")]
        Item90A,
        
        /// <remarks/>
        ZOD,
        
        /// <remarks/>
        KAR,
        
        /// <remarks/>
        FAR,
        
        /// <remarks/>
        RX3,
        
        /// <remarks/>
        CW3,
        
        /// <remarks/>
        CRV,
        
        /// <remarks/>
        LAG,
        
        /// <remarks/>
        MLN,
        
        /// <remarks/>
        WAS,
        
        /// <remarks/>
        DIA,
        
        /// <remarks/>
        G45,
        
        /// <remarks/>
        X19,
        
        /// <remarks/>
        Z8,
        
        /// <remarks/>
        IND,
        
        /// <remarks/>
        SHA,
        
        /// <remarks/>
        YUG,
        
        /// <remarks/>
        REP,
        
        /// <remarks/>
        A90,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("120")]
        Item120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("735")]
        Item735,
        
        /// <remarks/>
        DYN,
        
        /// <remarks/>
        MAX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("780")]
        Item780,
        
        /// <remarks/>
        ELC,
        
        /// <remarks/>
        S60,
        
        /// <remarks/>
        PCF,
        
        /// <remarks/>
        TEM,
        
        /// <remarks/>
        DB9,
        
        /// <remarks/>
        ETO,
        
        /// <remarks/>
        CLT,
        
        /// <remarks/>
        GLS,
        
        /// <remarks/>
        MNA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4RN")]
        Item4RN,
        
        /// <remarks/>
        L47,
        
        /// <remarks/>
        JAR,
        
        /// <remarks/>
        ZX2,
        
        /// <remarks/>
        CUT,
        
        /// <remarks/>
        BIS,
        
        /// <remarks/>
        B23,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("530")]
        Item530,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("85C")]
        Item85C,
        
        /// <remarks/>
        MTN,
        
        /// <remarks/>
        RR,
        
        /// <remarks/>
        C35,
        
        /// <remarks/>
        VCS,
        
        /// <remarks/>
        QCK,
        
        /// <remarks/>
        CYN,
        
        /// <remarks/>
        TIB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("968")]
        Item968,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("318")]
        Item318,
        
        /// <remarks/>
        LTC,
        
        /// <remarks/>
        AXI,
        
        /// <remarks/>
        SM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("403")]
        Item403,
        
        /// <remarks/>
        SUR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("24Z")]
        Item24Z,
        
        /// <remarks/>
        HU2,
        
        /// <remarks/>
        MKL,
        
        /// <remarks/>
        J10,
        
        /// <remarks/>
        COA,
        
        /// <remarks/>
        VIT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311")]
        Item311,
        
        /// <remarks/>
        CHM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("600")]
        Item600,
        
        /// <remarks/>
        RIV,
        
        /// <remarks/>
        XPL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("440")]
        Item440,
        
        /// <remarks/>
        STM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("912")]
        Item912,
        
        /// <remarks/>
        FRD,
        
        /// <remarks/>
        FOC,
        
        /// <remarks/>
        VER,
        
        /// <remarks/>
        CHL,
        
        /// <remarks/>
        FJC,
        
        /// <remarks/>
        S10,
        
        /// <remarks/>
        FRO,
        
        /// <remarks/>
        EUR,
        
        /// <remarks/>
        STS,
        
        /// <remarks/>
        LEM,
        
        /// <remarks/>
        MAV,
        
        /// <remarks/>
        CEL,
        
        /// <remarks/>
        RIM,
        
        /// <remarks/>
        G20,
        
        /// <remarks/>
        R4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("160")]
        Item160,
        
        /// <remarks/>
        WRG,
        
        /// <remarks/>
        RX,
        
        /// <remarks/>
        JAC,
        
        /// <remarks/>
        LIM,
        
        /// <remarks/>
        BRK,
        
        /// <remarks/>
        E30,
        
        /// <remarks/>
        HEA,
        
        /// <remarks/>
        SFT,
        
        /// <remarks/>
        FAI,
        
        /// <remarks/>
        HHR,
        
        /// <remarks/>
        C55,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("88")]
        Item88,
        
        /// <remarks/>
        FLM,
        
        /// <remarks/>
        GT6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("512")]
        Item512,
        
        /// <remarks/>
        NOV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("60")]
        Item60,
        
        /// <remarks/>
        NIT,
        
        /// <remarks/>
        TUS,
        
        /// <remarks/>
        SP6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("75")]
        Item75,
        
        /// <remarks/>
        DIS,
        
        /// <remarks/>
        MID,
        
        /// <remarks/>
        REG,
        
        /// <remarks/>
        CAR,
        
        /// <remarks/>
        ALP,
        
        /// <remarks/>
        HER,
        
        /// <remarks/>
        ELLETEC,
        
        /// <remarks/>
        EPI,
        
        /// <remarks/>
        DB5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("260")]
        Item260,
        
        /// <remarks/>
        R17,
        
        /// <remarks/>
        S65,
        
        /// <remarks/>
        EAG,
        
        /// <remarks/>
        GVT,
        
        /// <remarks/>
        SMT,
        
        /// <remarks/>
        PAC,
        
        /// <remarks/>
        SRB,
        
        /// <remarks/>
        RAL,
        
        /// <remarks/>
        TRO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("105")]
        Item105,
        
        /// <remarks/>
        BLZ,
        
        /// <remarks/>
        CL3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("929")]
        Item929,
        
        /// <remarks/>
        SKT,
        
        /// <remarks/>
        MGG,
        
        /// <remarks/>
        ARM,
        
        /// <remarks/>
        WIL,
        
        /// <remarks/>
        V50,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("330")]
        Item330,
        
        /// <remarks/>
        XTC,
        
        /// <remarks/>
        GLF,
        
        /// <remarks/>
        SAV,
        
        /// <remarks/>
        REL,
        
        /// <remarks/>
        OPI,
        
        /// <remarks/>
        SKY,
        
        /// <remarks/>
        B40,
        
        /// <remarks/>
        GTX,
        
        /// <remarks/>
        MGA,
        
        /// <remarks/>
        EV1,
        
        /// <remarks/>
        FX3,
        
        /// <remarks/>
        LK3,
        
        /// <remarks/>
        TAC,
        
        /// <remarks/>
        CMP,
        
        /// <remarks/>
        C23,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("85F")]
        Item85F,
        
        /// <remarks/>
        S30,
        
        /// <remarks/>
        SPW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("102")]
        Item102,
        
        /// <remarks/>
        S80,
        
        /// <remarks/>
        OME,
        
        /// <remarks/>
        MON,
        
        /// <remarks/>
        GTP,
        
        /// <remarks/>
        MG1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("150")]
        Item150,
        
        /// <remarks/>
        C28,
        
        /// <remarks/>
        ARO,
        
        /// <remarks/>
        BOX,
        
        /// <remarks/>
        TRA,
        
        /// <remarks/>
        ESP,
        
        /// <remarks/>
        RNR,
        
        /// <remarks/>
        CPS,
        
        /// <remarks/>
        R25,
        
        /// <remarks/>
        DUR,
        
        /// <remarks/>
        SUM,
        
        /// <remarks/>
        FUR,
        
        /// <remarks/>
        MUR,
        
        /// <remarks/>
        A60,
        
        /// <remarks/>
        J72,
        
        /// <remarks/>
        LR,
        
        /// <remarks/>
        PAS,
        
        /// <remarks/>
        TOW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("500")]
        Item500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("827")]
        Item827,
        
        /// <remarks/>
        TRW,
        
        /// <remarks/>
        CLR,
        
        /// <remarks/>
        XL,
        
        /// <remarks/>
        XJS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("650")]
        Item650,
        
        /// <remarks/>
        PRD,
        
        /// <remarks/>
        SEB,
        
        /// <remarks/>
        FGO,
        
        /// <remarks/>
        ZAG,
        
        /// <remarks/>
        DLT,
        
        /// <remarks/>
        WAY,
        
        /// <remarks/>
        SNA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("304")]
        Item304,
        
        /// <remarks/>
        THI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("914")]
        Item914,
        
        /// <remarks/>
        TUN,
        
        /// <remarks/>
        XLR,
        
        /// <remarks/>
        SLH,
        
        /// <remarks/>
        CRE,
        
        /// <remarks/>
        C15,
        
        /// <remarks/>
        MCB,
        
        /// <remarks/>
        BRE,
        
        /// <remarks/>
        AVE,
        
        /// <remarks/>
        VEG,
        
        /// <remarks/>
        MNR,
        
        /// <remarks/>
        AA8,
        
        /// <remarks/>
        PL8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("140")]
        Item140,
        
        /// <remarks/>
        MK4,
        
        /// <remarks/>
        YUK,
        
        /// <remarks/>
        E43,
        
        /// <remarks/>
        CSX,
        
        /// <remarks/>
        SEV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("900")]
        Item900,
        
        /// <remarks/>
        VGN,
        
        /// <remarks/>
        BOB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("210")]
        Item210,
        
        /// <remarks/>
        MX3,
        
        /// <remarks/>
        SOV,
        
        /// <remarks/>
        VRS,
        
        /// <remarks/>
        GOG,
        
        /// <remarks/>
        DAR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("28I")]
        Item28I,
        
        /// <remarks/>
        JEP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("26P")]
        Item26P,
        
        /// <remarks/>
        B26,
        
        /// <remarks/>
        FRE,
        
        /// <remarks/>
        SVX,
        
        /// <remarks/>
        M50,
        
        /// <remarks/>
        ATO,
        
        /// <remarks/>
        EC3,
        
        /// <remarks/>
        MYS,
        
        /// <remarks/>
        V15,
        
        /// <remarks/>
        E32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("618")]
        Item618,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("340")]
        Item340,
        
        /// <remarks/>
        S20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("42L")]
        Item42L,
        
        /// <remarks/>
        EXP,
        
        /// <remarks/>
        S70,
        
        /// <remarks/>
        VIG,
        
        /// <remarks/>
        ECL,
        
        /// <remarks/>
        COM,
        
        /// <remarks/>
        FE2,
        
        /// <remarks/>
        DEA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("250")]
        Item250,
        
        /// <remarks/>
        NY,
        
        /// <remarks/>
        TRP,
        
        /// <remarks/>
        TAH,
        
        /// <remarks/>
        RID,
        
        /// <remarks/>
        CIT,
        
        /// <remarks/>
        MIL,
        
        /// <remarks/>
        CK5,
        
        /// <remarks/>
        RS6,
        
        /// <remarks/>
        CTV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("604")]
        Item604,
        
        /// <remarks/>
        RAM,
        
        /// <remarks/>
        CVC,
        
        /// <remarks/>
        BLM,
        
        /// <remarks/>
        QTM,
        
        /// <remarks/>
        BRZ,
        
        /// <remarks/>
        LUX,
        
        /// <remarks/>
        SAP,
        
        /// <remarks/>
        M5,
        
        /// <remarks/>
        CBT,
        
        /// <remarks/>
        G6,
        
        /// <remarks/>
        SIS,
        
        /// <remarks/>
        AER,
        
        /// <remarks/>
        ELE,
        
        /// <remarks/>
        FAL,
        
        /// <remarks/>
        VOL,
        
        /// <remarks/>
        LEG,
        
        /// <remarks/>
        CRS,
        
        /// <remarks/>
        PAL,
        
        /// <remarks/>
        G50,
        
        /// <remarks/>
        MTH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1GL")]
        Item1GL,
        
        /// <remarks/>
        GCH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3L")]
        Item3L,
        
        /// <remarks/>
        MK8,
        
        /// <remarks/>
        CLI,
        
        /// <remarks/>
        ALT,
        
        /// <remarks/>
        SSE,
        
        /// <remarks/>
        GIP,
        
        /// <remarks/>
        HOR,
        
        /// <remarks/>
        PUL,
        
        /// <remarks/>
        KOM,
        
        /// <remarks/>
        PRW,
        
        /// <remarks/>
        M3,
        
        /// <remarks/>
        LIL,
        
        /// <remarks/>
        VIB,
        
        /// <remarks/>
        TUR,
        
        /// <remarks/>
        EVP,
        
        /// <remarks/>
        ARR,
        
        /// <remarks/>
        A80,
        
        /// <remarks/>
        GS,
        
        /// <remarks/>
        CHA,
        
        /// <remarks/>
        MTX,
        
        /// <remarks/>
        EC2,
        
        /// <remarks/>
        TIP,
        
        /// <remarks/>
        FAV,
        
        /// <remarks/>
        G35,
        
        /// <remarks/>
        ELS,
        
        /// <remarks/>
        QUA,
        
        /// <remarks/>
        WHE,
        
        /// <remarks/>
        CAY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("544")]
        Item544,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("850")]
        Item850,
        
        /// <remarks/>
        TF,
        
        /// <remarks/>
        CYL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("328")]
        Item328,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("535")]
        Item535,
        
        /// <remarks/>
        LAS,
        
        /// <remarks/>
        CHK,
        
        /// <remarks/>
        ABV,
        
        /// <remarks/>
        F40,
        
        /// <remarks/>
        ISA,
        
        /// <remarks/>
        ALR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("760")]
        Item760,
        
        /// <remarks/>
        V25,
        
        /// <remarks/>
        CX7,
        
        /// <remarks/>
        BWD,
        
        /// <remarks/>
        MRL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("240")]
        Item240,
        
        /// <remarks/>
        MII,
        
        /// <remarks/>
        ENC,
        
        /// <remarks/>
        HON,
        
        /// <remarks/>
        NAV,
        
        /// <remarks/>
        HAN,
        
        /// <remarks/>
        DAK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("200")]
        Item200,
        
        /// <remarks/>
        SKW,
        
        /// <remarks/>
        RAV,
        
        /// <remarks/>
        ATL,
        
        /// <remarks/>
        E55,
        
        /// <remarks/>
        ML5,
        
        /// <remarks/>
        PRK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("28")]
        Item28,
        
        /// <remarks/>
        GLE,
        
        /// <remarks/>
        CW2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("124")]
        Item124,
        
        /// <remarks/>
        S43,
        
        /// <remarks/>
        PL4,
        
        /// <remarks/>
        GS3,
        
        /// <remarks/>
        SQU,
        
        /// <remarks/>
        LUM,
        
        /// <remarks/>
        MIA,
        
        /// <remarks/>
        NUB,
        
        /// <remarks/>
        BER,
        
        /// <remarks/>
        KAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("610")]
        Item610,
        
        /// <remarks/>
        BIT,
        
        /// <remarks/>
        REK,
        
        /// <remarks/>
        R15,
        
        /// <remarks/>
        FOR,
        
        /// <remarks/>
        CVT,
        
        /// <remarks/>
        FAB,
        
        /// <remarks/>
        C43,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("100")]
        Item100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("630")]
        Item630,
        
        /// <remarks/>
        RAD,
        
        /// <remarks/>
        R5,
        
        /// <remarks/>
        EST,
        
        /// <remarks/>
        WES,
        
        /// <remarks/>
        LAF,
        
        /// <remarks/>
        SOR,
        
        /// <remarks/>
        RKY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3TI")]
        Item3TI,
        
        /// <remarks/>
        INV,
        
        /// <remarks/>
        VIX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("96")]
        Item96,
        
        /// <remarks/>
        RX8,
        
        /// <remarks/>
        GRT,
        
        /// <remarks/>
        J20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("940")]
        Item940,
        
        /// <remarks/>
        RLY,
        
        /// <remarks/>
        LHS,
        
        /// <remarks/>
        XJC,
        
        /// <remarks/>
        CL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,
        
        /// <remarks/>
        BAR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("45")]
        Item45,
        
        /// <remarks/>
        MDX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("645")]
        Item645,
        
        /// <remarks/>
        L45,
        
        /// <remarks/>
        RS4,
        
        /// <remarks/>
        GIU,
        
        /// <remarks/>
        CRK,
        
        /// <remarks/>
        FIR,
        
        /// <remarks/>
        CUS,
        
        /// <remarks/>
        LS6,
        
        /// <remarks/>
        KR1,
        
        /// <remarks/>
        G47,
        
        /// <remarks/>
        MIR,
        
        /// <remarks/>
        JET,
        
        /// <remarks/>
        HGH,
        
        /// <remarks/>
        MPV,
        
        /// <remarks/>
        FIT,
        
        /// <remarks/>
        SPY,
        
        /// <remarks/>
        LEC,
        
        /// <remarks/>
        SHM,
        
        /// <remarks/>
        CAN,
        
        /// <remarks/>
        XR4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("308")]
        Item308,
        
        /// <remarks/>
        GST,
        
        /// <remarks/>
        AZU,
        
        /// <remarks/>
        XA,
        
        /// <remarks/>
        PUR,
        
        /// <remarks/>
        MK6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("405")]
        Item405,
        
        /// <remarks/>
        SLV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("164")]
        Item164,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("810")]
        Item810,
        
        /// <remarks/>
        BRO,
        
        /// <remarks/>
        V90,
        
        /// <remarks/>
        SAF,
        
        /// <remarks/>
        JTF,
        
        /// <remarks/>
        NEW,
        
        /// <remarks/>
        TBR,
        
        /// <remarks/>
        AXX,
        
        /// <remarks/>
        TR7,
        
        /// <remarks/>
        VIP,
        
        /// <remarks/>
        DIP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("61")]
        Item61,
        
        /// <remarks/>
        ALI,
        
        /// <remarks/>
        LN7,
        
        /// <remarks/>
        AS4,
        
        /// <remarks/>
        GMQ,
        
        /// <remarks/>
        MR2,
    }
}
