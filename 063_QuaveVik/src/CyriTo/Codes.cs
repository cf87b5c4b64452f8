namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/nga/2.0")]
    public enum DatumCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-F")]
        SANF,
        
        GAA,
        
        ASQ,
        
        BOO,
        
        SCK,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-C")]
        SANC,
        
        MIK,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-L")]
        NASL,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-E")]
        NARE,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-F")]
        PRPF,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-E")]
        ARFE,
        
        [System.Xml.Serialization.XmlEnumAttribute("AIN-A")]
        AINA,
        
        HKD,
        
        EAS,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAH-C")]
        NAHC,
        
        SAE,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOY-C")]
        TOYC,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-B")]
        NARB,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-B")]
        EURB,
        
        [System.Xml.Serialization.XmlEnumAttribute("MIN-B")]
        MINB,
        
        NSD,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-L")]
        SANL,
        
        [System.Xml.Serialization.XmlEnumAttribute("LUZ-B")]
        LUZB,
        
        PIT,
        
        HIT,
        
        TDC,
        
        [System.Xml.Serialization.XmlEnumAttribute("OGB-M")]
        OGBM,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-D")]
        PRPD,
        
        AUA,
        
        DOB,
        
        VOR,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-Q")]
        NASQ,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-S")]
        EURS,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHA-C")]
        OHAC,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-R")]
        NASR,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-N")]
        NASN,
        
        CCD,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-C")]
        EURC,
        
        LCF,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-G")]
        SANG,
        
        REU,
        
        KEG,
        
        MPO,
        
        COA,
        
        CAI,
        
        PLN,
        
        NAP,
        
        WAK,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-M")]
        SANM,
        
        TRN,
        
        PTN,
        
        [System.Xml.Serialization.XmlEnumAttribute("OGB-C")]
        OGBC,
        
        ISG,
        
        IDN,
        
        JOH,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-G")]
        EURG,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-D")]
        SPKD,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-K")]
        SANK,
        
        YAC,
        
        KAN,
        
        MAS,
        
        [System.Xml.Serialization.XmlEnumAttribute("AIN-B")]
        AINB,
        
        HEN,
        
        ENW,
        
        BAT,
        
        ATF,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-B")]
        ARFB,
        
        TIL,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-H")]
        NASH,
        
        [System.Xml.Serialization.XmlEnumAttribute("IND-P")]
        INDP,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-W")]
        NASW,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHA-B")]
        OHAB,
        
        GIZ,
        
        BUR,
        
        [System.Xml.Serialization.XmlEnumAttribute("OGB-A")]
        OGBA,
        
        KEA,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-H")]
        SANH,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-I")]
        SANI,
        
        PUR,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-M")]
        ADIM,
        
        CAC,
        
        FLO,
        
        HER,
        
        LIB,
        
        ZAN,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAH-B")]
        NAHB,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-U")]
        NASU,
        
        ASM,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-I")]
        NASI,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAH-A")]
        NAHA,
        
        SRL,
        
        SHB,
        
        EUS,
        
        [System.Xml.Serialization.XmlEnumAttribute("ING-B")]
        INGB,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-C")]
        NASC,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-F")]
        SPKF,
        
        EST,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-P")]
        NASP,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-D")]
        EURD,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHA-A")]
        OHAA,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-F")]
        EURF,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-H")]
        ARFH,
        
        HJO,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-D")]
        NARD,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-H")]
        PRPH,
        
        IBE,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-A")]
        ADIA,
        
        GEO,
        
        AMA,
        
        PHA,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-E")]
        SANE,
        
        [System.Xml.Serialization.XmlEnumAttribute("OGB-D")]
        OGBD,
        
        IST,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-C")]
        ARFC,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-B")]
        ADIB,
        
        GSE,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOY-M")]
        TOYM,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-M")]
        EURM,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-E")]
        NASE,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-B")]
        SPKB,
        
        POS,
        
        CHU,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-A")]
        EURA,
        
        CAZ,
        
        QUO,
        
        DID,
        
        MVS,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARS-A")]
        ARSA,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOY-A")]
        TOYA,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-D")]
        NASD,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-C")]
        PRPC,
        
        [System.Xml.Serialization.XmlEnumAttribute("OGB-B")]
        OGBB,
        
        [System.Xml.Serialization.XmlEnumAttribute("ING-A")]
        INGA,
        
        GUA,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-V")]
        NASV,
        
        AIA,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARS-M")]
        ARSM,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-J")]
        SANJ,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-T")]
        EURT,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-E")]
        PRPE,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-E")]
        ADIE,
        
        AFG,
        
        MER,
        
        IRL,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHA-M")]
        OHAM,
        
        SAP,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-C")]
        SPKC,
        
        [System.Xml.Serialization.XmlEnumAttribute("MIN-A")]
        MINA,
        
        CHI,
        
        MOD,
        
        QAT,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-M")]
        PRPM,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-A")]
        NARA,
        
        [System.Xml.Serialization.XmlEnumAttribute("INF-A")]
        INFA,
        
        ANO,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-L")]
        EURL,
        
        HTN,
        
        PTB,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-G")]
        SPKG,
        
        PUK,
        
        BID,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-F")]
        ARFF,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOY-B")]
        TOYB,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-I")]
        EURI,
        
        CAP,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-T")]
        NAST,
        
        SAO,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-B")]
        NASB,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-D")]
        SAND,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-J")]
        EURJ,
        
        KUS,
        
        [System.Xml.Serialization.XmlEnumAttribute("OHA-D")]
        OHAD,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-G")]
        NASG,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-B")]
        SANB,
        
        TAN,
        
        FOT,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-C")]
        NARC,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-A")]
        ARFA,
        
        ASC,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-A")]
        PRPA,
        
        BER,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-J")]
        NASJ,
        
        [System.Xml.Serialization.XmlEnumAttribute("LUZ-A")]
        LUZA,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-A")]
        SPKA,
        
        SGM,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-C")]
        ADIC,
        
        MID,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-G")]
        PRPG,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-O")]
        NASO,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-D")]
        ADID,
        
        AUG,
        
        [System.Xml.Serialization.XmlEnumAttribute("IND-I")]
        INDI,
        
        LEH,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-A")]
        NASA,
        
        SOA,
        
        [System.Xml.Serialization.XmlEnumAttribute("ADI-F")]
        ADIF,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-K")]
        EURK,
        
        OEG,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPK-E")]
        SPKE,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-M")]
        ARFM,
        
        [System.Xml.Serialization.XmlEnumAttribute("IND-B")]
        INDB,
        
        DAL,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-E")]
        EURE,
        
        CAO,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRP-B")]
        PRPB,
        
        GRA,
        
        FAH,
        
        VOI,
        
        CGE,
        
        [System.Xml.Serialization.XmlEnumAttribute("INH-A")]
        INHA,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAS-F")]
        NASF,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-G")]
        ARFG,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARS-B")]
        ARSB,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAR-H")]
        NARH,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAN-A")]
        SANA,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR-H")]
        EURH,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARF-D")]
        ARFD,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DecalPeriodCodeSimpleType {
        
        I,
        
        R,
        
        F,
        
        P,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseClassCodeSimpleType {
        
        A,
        
        M,
        
        C,
        
        B,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseWithdrawalActionCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseWithdrawalBasisCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseWithdrawalDueProcessStatusCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseWithdrawalEligibilityCodeSimpleType {
        
        Indefinite,
        
        Date,
        
        Permanent,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DriverLicenseWithdrawalExtentCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DrivingEndorsementCodeSimpleType {
        
        T,
        
        N,
        
        H,
        
        P,
        
        O,
        
        X,
        
        L,
        
        S,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DrivingOffenseCodeSimpleType {
        
        M51,
        
        N01,
        
        N20,
        
        U07,
        
        F34,
        
        A60,
        
        A21,
        
        A31,
        
        N52,
        
        B56,
        
        N07,
        
        M34,
        
        B63,
        
        B07,
        
        S91,
        
        N55,
        
        N02,
        
        F04,
        
        B21,
        
        N40,
        
        D38,
        
        D16,
        
        E57,
        
        N71,
        
        B23,
        
        M11,
        
        W30,
        
        M84,
        
        S31,
        
        M09,
        
        B01,
        
        U02,
        
        E36,
        
        U09,
        
        E54,
        
        M76,
        
        E31,
        
        B03,
        
        B51,
        
        M56,
        
        N50,
        
        S15,
        
        N83,
        
        A23,
        
        M55,
        
        S96,
        
        W51,
        
        A20,
        
        M49,
        
        M81,
        
        W14,
        
        U06,
        
        M75,
        
        M33,
        
        D27,
        
        M58,
        
        A41,
        
        B91,
        
        W40,
        
        M62,
        
        N41,
        
        A90,
        
        S01,
        
        M40,
        
        D56,
        
        E71,
        
        M41,
        
        D10,
        
        M19,
        
        N82,
        
        D78,
        
        M22,
        
        N05,
        
        M74,
        
        N43,
        
        S21,
        
        M25,
        
        N84,
        
        M08,
        
        A04,
        
        W13,
        
        D45,
        
        N51,
        
        E23,
        
        D75,
        
        D39,
        
        M13,
        
        M73,
        
        M47,
        
        A61,
        
        A12,
        
        M30,
        
        D70,
        
        A22,
        
        E53,
        
        M77,
        
        S94,
        
        E05,
        
        W20,
        
        A08,
        
        M44,
        
        W50,
        
        B14,
        
        E55,
        
        M31,
        
        U01,
        
        N80,
        
        M61,
        
        N60,
        
        M48,
        
        N30,
        
        F05,
        
        E50,
        
        M57,
        
        M82,
        
        D29,
        
        B25,
        
        F06,
        
        M03,
        
        M71,
        
        S81,
        
        N63,
        
        S93,
        
        B02,
        
        E37,
        
        S51,
        
        B65,
        
        M45,
        
        M18,
        
        N04,
        
        U03,
        
        M20,
        
        A35,
        
        D53,
        
        N23,
        
        M80,
        
        A26,
        
        D36,
        
        B08,
        
        M70,
        
        D02,
        
        D74,
        
        S98,
        
        A11,
        
        N03,
        
        S06,
        
        N42,
        
        W31,
        
        E02,
        
        M17,
        
        S16,
        
        M43,
        
        D37,
        
        A50,
        
        B04,
        
        W00,
        
        E56,
        
        B22,
        
        N25,
        
        U10,
        
        S92,
        
        W70,
        
        B05,
        
        M10,
        
        N31,
        
        S41,
        
        M24,
        
        A24,
        
        U31,
        
        E04,
        
        W15,
        
        U08,
        
        M12,
        
        N09,
        
        E03,
        
        W60,
        
        M72,
        
        B64,
        
        A33,
        
        B19,
        
        B24,
        
        U05,
        
        F66,
        
        E51,
        
        N54,
        
        M15,
        
        N70,
        
        M16,
        
        N24,
        
        S26,
        
        M23,
        
        F02,
        
        E34,
        
        U21,
        
        A25,
        
        M60,
        
        N72,
        
        M32,
        
        D72,
        
        W52,
        
        N26,
        
        W61,
        
        N56,
        
        N53,
        
        N08,
        
        A94,
        
        M83,
        
        B41,
        
        E01,
        
        D06,
        
        B26,
        
        E06,
        
        D51,
        
        M04,
        
        M42,
        
        E33,
        
        A98,
        
        N21,
        
        M21,
        
        N06,
        
        B61,
        
        S95,
        
        A10,
        
        E70,
        
        M50,
        
        M05,
        
        N62,
        
        B20,
        
        W41,
        
        S97,
        
        M46,
        
        F03,
        
        B27,
        
        D07,
        
        S71,
        
        M14,
        
        N44,
        
        N22,
        
        W01,
        
        B06,
        
        N61,
        
        S36,
        
        U04,
        
        D35,
        
        M02,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DrivingRestrictionCodeSimpleType {
        
        W,
        
        J,
        
        L,
        
        O,
        
        D,
        
        F,
        
        E,
        
        G,
        
        K,
        
        C,
        
        B,
        
        I,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum DrivingStatusCodeSimpleType {
        
        NOT,
        
        NEN,
        
        ELG,
        
        RPD,
        
        LIC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum EYECodeSimpleType {
        
        HAZ,
        
        XXX,
        
        PNK,
        
        MUL,
        
        GRY,
        
        BRO,
        
        BLU,
        
        BLK,
        
        MAR,
        
        GRN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum EthnicityCodeSimpleType {
        
        H,
        
        U,
        
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum ForceCategoryCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,
        
        [System.Xml.Serialization.XmlEnumAttribute("60")]
        Item60,
        
        [System.Xml.Serialization.XmlEnumAttribute("11A")]
        Item11A,
        
        [System.Xml.Serialization.XmlEnumAttribute("90")]
        Item90,
        
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50,
        
        [System.Xml.Serialization.XmlEnumAttribute("85")]
        Item85,
        
        [System.Xml.Serialization.XmlEnumAttribute("70")]
        Item70,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
        
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        
        [System.Xml.Serialization.XmlEnumAttribute("40")]
        Item40,
        
        [System.Xml.Serialization.XmlEnumAttribute("15A")]
        Item15A,
        
        [System.Xml.Serialization.XmlEnumAttribute("95")]
        Item95,
        
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        
        [System.Xml.Serialization.XmlEnumAttribute("12A")]
        Item12A,
        
        [System.Xml.Serialization.XmlEnumAttribute("14A")]
        Item14A,
        
        [System.Xml.Serialization.XmlEnumAttribute("13A")]
        Item13A,
        
        [System.Xml.Serialization.XmlEnumAttribute("35")]
        Item35,
        
        [System.Xml.Serialization.XmlEnumAttribute("65")]
        Item65,
        
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum HAICodeSimpleType {
        
        RED,
        
        WHI,
        
        SDY,
        
        BLK,
        
        BLN,
        
        GRN,
        
        BLU,
        
        PLE,
        
        ONG,
        
        PNK,
        
        XXX,
        
        GRY,
        
        BRO,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/ansi_d20/2.0")]
    public enum HazMatCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum IncidentBiasMotivationCodeSimpleType {
        
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,
        
        [System.Xml.Serialization.XmlEnumAttribute("52")]
        Item52,
        
        [System.Xml.Serialization.XmlEnumAttribute("26")]
        Item26,
        
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Item25,
        
        [System.Xml.Serialization.XmlEnumAttribute("44")]
        Item44,
        
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Item23,
        
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
        
        [System.Xml.Serialization.XmlEnumAttribute("42")]
        Item42,
        
        [System.Xml.Serialization.XmlEnumAttribute("51")]
        Item51,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,
        
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32,
        
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        Item33,
        
        [System.Xml.Serialization.XmlEnumAttribute("45")]
        Item45,
        
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Item24,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("88")]
        Item88,
        
        [System.Xml.Serialization.XmlEnumAttribute("41")]
        Item41,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
        
        [System.Xml.Serialization.XmlEnumAttribute("43")]
        Item43,
        
        [System.Xml.Serialization.XmlEnumAttribute("27")]
        Item27,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    public enum IncidentFactorCodeSimpleType {
        
        N,
        
        C,
        
        D,
        
        A,
    }
}
