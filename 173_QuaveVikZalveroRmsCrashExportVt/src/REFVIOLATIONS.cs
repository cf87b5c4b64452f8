namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.garnonorcrashmanualonline.com/")]
    public enum REFVIOLATIONS {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16A")]
        Item16A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16B")]
        Item16B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16C")]
        Item16C,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21A")]
        Item21A,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21B")]
        Item21B,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21C")]
        Item21C,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21D")]
        Item21D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4P")]
        Item4P,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5PT")]
        Item5PT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8AE")]
        Item8AE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8AH")]
        Item8AH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CD")]
        Item8CD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CE")]
        Item8CE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CI")]
        Item8CI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CL")]
        Item8CL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CN")]
        Item8CN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8CP")]
        Item8CP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8DE")]
        Item8DE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8DI")]
        Item8DI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8DN")]
        Item8DN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8DP")]
        Item8DP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8FR")]
        Item8FR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8FS")]
        Item8FS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8HW")]
        Item8HW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8ID")]
        Item8ID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8J1")]
        Item8J1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8J2")]
        Item8J2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8J3")]
        Item8J3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8J4")]
        Item8J4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8LA")]
        Item8LA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8MD")]
        Item8MD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8MR")]
        Item8MR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8MU")]
        Item8MU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8OH")]
        Item8OH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8OR")]
        Item8OR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8OS")]
        Item8OS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8PO")]
        Item8PO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8PR")]
        Item8PR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8PS")]
        Item8PS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8PU")]
        Item8PU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8RP")]
        Item8RP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8SE")]
        Item8SE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8TS")]
        Item8TS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8UN")]
        Item8UN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8UO")]
        Item8UO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8US")]
        Item8US,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("910")]
        Item910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9AE")]
        Item9AE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9BC")]
        Item9BC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9BR")]
        Item9BR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9CA")]
        Item9CA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9CN")]
        Item9CN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9DD")]
        Item9DD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9DI")]
        Item9DI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9DR")]
        Item9DR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9FA")]
        Item9FA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9FC")]
        Item9FC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9FR")]
        Item9FR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9HP")]
        Item9HP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9ID")]
        Item9ID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9IN")]
        Item9IN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9J1")]
        Item9J1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9J2")]
        Item9J2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9J3")]
        Item9J3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9J4")]
        Item9J4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9LE")]
        Item9LE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9LS")]
        Item9LS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9MD")]
        Item9MD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9MT")]
        Item9MT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9NB")]
        Item9NB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9OR")]
        Item9OR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9OV")]
        Item9OV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9PI")]
        Item9PI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9PS")]
        Item9PS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9PW")]
        Item9PW,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9QP")]
        Item9QP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9RP")]
        Item9RP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9RR")]
        Item9RR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9RT")]
        Item9RT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9RV")]
        Item9RV,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9SO")]
        Item9SO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9ST")]
        Item9ST,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9TR")]
        Item9TR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9UB")]
        Item9UB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9UO")]
        Item9UO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9VS")]
        Item9VS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9WR")]
        Item9WR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9ZM")]
        Item9ZM,
        
        /// <remarks/>
        A04,
        
        /// <remarks/>
        A08,
        
        /// <remarks/>
        A10,
        
        /// <remarks/>
        A11,
        
        /// <remarks/>
        A12,
        
        /// <remarks/>
        A20,
        
        /// <remarks/>
        A21,
        
        /// <remarks/>
        A22,
        
        /// <remarks/>
        A23,
        
        /// <remarks/>
        A24,
        
        /// <remarks/>
        A25,
        
        /// <remarks/>
        A26,
        
        /// <remarks/>
        A27,
        
        /// <remarks/>
        A30,
        
        /// <remarks/>
        A31,
        
        /// <remarks/>
        A32,
        
        /// <remarks/>
        A33,
        
        /// <remarks/>
        A34,
        
        /// <remarks/>
        A35,
        
        /// <remarks/>
        A40,
        
        /// <remarks/>
        A41,
        
        /// <remarks/>
        A50,
        
        /// <remarks/>
        A51,
        
        /// <remarks/>
        A52,
        
        /// <remarks/>
        A60,
        
        /// <remarks/>
        A61,
        
        /// <remarks/>
        A90,
        
        /// <remarks/>
        A94,
        
        /// <remarks/>
        A98,
        
        /// <remarks/>
        AC,
        
        /// <remarks/>
        AC1,
        
        /// <remarks/>
        AC2,
        
        /// <remarks/>
        AC3,
        
        /// <remarks/>
        AC4,
        
        /// <remarks/>
        AEI,
        
        /// <remarks/>
        AFC,
        
        /// <remarks/>
        AID,
        
        /// <remarks/>
        ALT,
        
        /// <remarks/>
        APK,
        
        /// <remarks/>
        ASL,
        
        /// <remarks/>
        AT,
        
        /// <remarks/>
        ATA,
        
        /// <remarks/>
        ATB,
        
        /// <remarks/>
        ATC,
        
        /// <remarks/>
        ATD,
        
        /// <remarks/>
        ATE,
        
        /// <remarks/>
        ATF,
        
        /// <remarks/>
        ATG,
        
        /// <remarks/>
        ATH,
        
        /// <remarks/>
        ATI,
        
        /// <remarks/>
        ATJ,
        
        /// <remarks/>
        ATK,
        
        /// <remarks/>
        ATL,
        
        /// <remarks/>
        ATM,
        
        /// <remarks/>
        ATN,
        
        /// <remarks/>
        ATO,
        
        /// <remarks/>
        ATP,
        
        /// <remarks/>
        ATQ,
        
        /// <remarks/>
        ATR,
        
        /// <remarks/>
        ATS,
        
        /// <remarks/>
        ATT,
        
        /// <remarks/>
        ATU,
        
        /// <remarks/>
        ATV,
        
        /// <remarks/>
        ATW,
        
        /// <remarks/>
        ATX,
        
        /// <remarks/>
        ATY,
        
        /// <remarks/>
        ATZ,
        
        /// <remarks/>
        AUO,
        
        /// <remarks/>
        AWD,
        
        /// <remarks/>
        B01,
        
        /// <remarks/>
        B02,
        
        /// <remarks/>
        B03,
        
        /// <remarks/>
        B04,
        
        /// <remarks/>
        B05,
        
        /// <remarks/>
        B06,
        
        /// <remarks/>
        B07,
        
        /// <remarks/>
        B08,
        
        /// <remarks/>
        B09,
        
        /// <remarks/>
        B10,
        
        /// <remarks/>
        B11,
        
        /// <remarks/>
        B12,
        
        /// <remarks/>
        B13,
        
        /// <remarks/>
        B20,
        
        /// <remarks/>
        B21,
        
        /// <remarks/>
        B22,
        
        /// <remarks/>
        B23,
        
        /// <remarks/>
        B24,
        
        /// <remarks/>
        B25,
        
        /// <remarks/>
        B26,
        
        /// <remarks/>
        B27,
        
        /// <remarks/>
        B28,
        
        /// <remarks/>
        B29,
        
        /// <remarks/>
        B30,
        
        /// <remarks/>
        B40,
        
        /// <remarks/>
        B41,
        
        /// <remarks/>
        B42,
        
        /// <remarks/>
        B43,
        
        /// <remarks/>
        B44,
        
        /// <remarks/>
        B45,
        
        /// <remarks/>
        B46,
        
        /// <remarks/>
        B50,
        
        /// <remarks/>
        B51,
        
        /// <remarks/>
        B52,
        
        /// <remarks/>
        B53,
        
        /// <remarks/>
        B54,
        
        /// <remarks/>
        B55,
        
        /// <remarks/>
        B60,
        
        /// <remarks/>
        B61,
        
        /// <remarks/>
        B62,
        
        /// <remarks/>
        B63,
        
        /// <remarks/>
        B64,
        
        /// <remarks/>
        B65,
        
        /// <remarks/>
        B70,
        
        /// <remarks/>
        B71,
        
        /// <remarks/>
        B72,
        
        /// <remarks/>
        B73,
        
        /// <remarks/>
        B74,
        
        /// <remarks/>
        B75,
        
        /// <remarks/>
        B76,
        
        /// <remarks/>
        B77,
        
        /// <remarks/>
        B80,
        
        /// <remarks/>
        B81,
        
        /// <remarks/>
        B82,
        
        /// <remarks/>
        B83,
        
        /// <remarks/>
        B84,
        
        /// <remarks/>
        B85,
        
        /// <remarks/>
        B86,
        
        /// <remarks/>
        B87,
        
        /// <remarks/>
        B88,
        
        /// <remarks/>
        B89,
        
        /// <remarks/>
        B90,
        
        /// <remarks/>
        B91,
        
        /// <remarks/>
        B92,
        
        /// <remarks/>
        B93,
        
        /// <remarks/>
        BBP,
        
        /// <remarks/>
        BC1,
        
        /// <remarks/>
        BC2,
        
        /// <remarks/>
        BC3,
        
        /// <remarks/>
        BCA,
        
        /// <remarks/>
        BD,
        
        /// <remarks/>
        BDE,
        
        /// <remarks/>
        BE,
        
        /// <remarks/>
        BIC,
        
        /// <remarks/>
        BP,
        
        /// <remarks/>
        BR,
        
        /// <remarks/>
        BR2,
        
        /// <remarks/>
        BR3,
        
        /// <remarks/>
        BRF,
        
        /// <remarks/>
        BRR,
        
        /// <remarks/>
        BTR,
        
        /// <remarks/>
        BTW,
        
        /// <remarks/>
        BU2,
        
        /// <remarks/>
        BU3,
        
        /// <remarks/>
        BUS,
        
        /// <remarks/>
        C0H,
        
        /// <remarks/>
        C11,
        
        /// <remarks/>
        C12,
        
        /// <remarks/>
        C13,
        
        /// <remarks/>
        C14,
        
        /// <remarks/>
        C15,
        
        /// <remarks/>
        C16,
        
        /// <remarks/>
        C17,
        
        /// <remarks/>
        C18,
        
        /// <remarks/>
        C19,
        
        /// <remarks/>
        C20,
        
        /// <remarks/>
        C21,
        
        /// <remarks/>
        C22,
        
        /// <remarks/>
        C23,
        
        /// <remarks/>
        C51,
        
        /// <remarks/>
        C52,
        
        /// <remarks/>
        C53,
        
        /// <remarks/>
        C54,
        
        /// <remarks/>
        C55,
        
        /// <remarks/>
        C56,
        
        /// <remarks/>
        C61,
        
        /// <remarks/>
        C62,
        
        /// <remarks/>
        C63,
        
        /// <remarks/>
        C64,
        
        /// <remarks/>
        C65,
        
        /// <remarks/>
        C66,
        
        /// <remarks/>
        C70,
        
        /// <remarks/>
        C71,
        
        /// <remarks/>
        C80,
        
        /// <remarks/>
        C81,
        
        /// <remarks/>
        C99,
        
        /// <remarks/>
        CA1,
        
        /// <remarks/>
        CA2,
        
        /// <remarks/>
        CA3,
        
        /// <remarks/>
        CA4,
        
        /// <remarks/>
        CAH,
        
        /// <remarks/>
        CB1,
        
        /// <remarks/>
        CB2,
        
        /// <remarks/>
        CBR,
        
        /// <remarks/>
        CC1,
        
        /// <remarks/>
        CC2,
        
        /// <remarks/>
        CC3,
        
        /// <remarks/>
        CC4,
        
        /// <remarks/>
        CCM,
        
        /// <remarks/>
        CCS,
        
        /// <remarks/>
        CD1,
        
        /// <remarks/>
        CD2,
        
        /// <remarks/>
        CD3,
        
        /// <remarks/>
        CDF,
        
        /// <remarks/>
        CDH,
        
        /// <remarks/>
        CDI,
        
        /// <remarks/>
        CDM,
        
        /// <remarks/>
        CDR,
        
        /// <remarks/>
        CDW,
        
        /// <remarks/>
        CEC,
        
        /// <remarks/>
        CES,
        
        /// <remarks/>
        CFC,
        
        /// <remarks/>
        CFE,
        
        /// <remarks/>
        CFH,
        
        /// <remarks/>
        CHU,
        
        /// <remarks/>
        CI2,
        
        /// <remarks/>
        CIG,
        
        /// <remarks/>
        CIV,
        
        /// <remarks/>
        CJ1,
        
        /// <remarks/>
        CJ2,
        
        /// <remarks/>
        CJ3,
        
        /// <remarks/>
        CJ4,
        
        /// <remarks/>
        CJ5,
        
        /// <remarks/>
        CJ6,
        
        /// <remarks/>
        CL,
        
        /// <remarks/>
        CLH,
        
        /// <remarks/>
        CLR,
        
        /// <remarks/>
        CLS,
        
        /// <remarks/>
        CM1,
        
        /// <remarks/>
        CM2,
        
        /// <remarks/>
        CM3,
        
        /// <remarks/>
        CM4,
        
        /// <remarks/>
        CM5,
        
        /// <remarks/>
        CM6,
        
        /// <remarks/>
        CM7,
        
        /// <remarks/>
        CME,
        
        /// <remarks/>
        CMU,
        
        /// <remarks/>
        CN,
        
        /// <remarks/>
        CNC,
        
        /// <remarks/>
        CNF,
        
        /// <remarks/>
        CNL,
        
        /// <remarks/>
        CO,
        
        /// <remarks/>
        CON,
        
        /// <remarks/>
        COV,
        
        /// <remarks/>
        CP,
        
        /// <remarks/>
        CPH,
        
        /// <remarks/>
        CPL,
        
        /// <remarks/>
        CPU,
        
        /// <remarks/>
        CR2,
        
        /// <remarks/>
        CRH,
        
        /// <remarks/>
        CRI,
        
        /// <remarks/>
        CRS,
        
        /// <remarks/>
        CRT,
        
        /// <remarks/>
        CS,
        
        /// <remarks/>
        CS2,
        
        /// <remarks/>
        CS3,
        
        /// <remarks/>
        CT1,
        
        /// <remarks/>
        CT2,
        
        /// <remarks/>
        CT3,
        
        /// <remarks/>
        CT4,
        
        /// <remarks/>
        CT5,
        
        /// <remarks/>
        CV1,
        
        /// <remarks/>
        CV2,
        
        /// <remarks/>
        CV3,
        
        /// <remarks/>
        CVA,
        
        /// <remarks/>
        CVB,
        
        /// <remarks/>
        CVC,
        
        /// <remarks/>
        CVM,
        
        /// <remarks/>
        CWD,
        
        /// <remarks/>
        CWH,
        
        /// <remarks/>
        CX1,
        
        /// <remarks/>
        CX2,
        
        /// <remarks/>
        CX3,
        
        /// <remarks/>
        CX4,
        
        /// <remarks/>
        CX5,
        
        /// <remarks/>
        D01,
        
        /// <remarks/>
        D02,
        
        /// <remarks/>
        D03,
        
        /// <remarks/>
        D04,
        
        /// <remarks/>
        D05,
        
        /// <remarks/>
        D06,
        
        /// <remarks/>
        D07,
        
        /// <remarks/>
        D10,
        
        /// <remarks/>
        D11,
        
        /// <remarks/>
        D12,
        
        /// <remarks/>
        D15,
        
        /// <remarks/>
        D16,
        
        /// <remarks/>
        D17,
        
        /// <remarks/>
        D18,
        
        /// <remarks/>
        D19,
        
        /// <remarks/>
        D20,
        
        /// <remarks/>
        D21,
        
        /// <remarks/>
        D25,
        
        /// <remarks/>
        D26,
        
        /// <remarks/>
        D27,
        
        /// <remarks/>
        D28,
        
        /// <remarks/>
        D29,
        
        /// <remarks/>
        D35,
        
        /// <remarks/>
        D36,
        
        /// <remarks/>
        D37,
        
        /// <remarks/>
        D38,
        
        /// <remarks/>
        D39,
        
        /// <remarks/>
        D40,
        
        /// <remarks/>
        D41,
        
        /// <remarks/>
        D42,
        
        /// <remarks/>
        D43,
        
        /// <remarks/>
        D44,
        
        /// <remarks/>
        D45,
        
        /// <remarks/>
        D50,
        
        /// <remarks/>
        D51,
        
        /// <remarks/>
        D52,
        
        /// <remarks/>
        D53,
        
        /// <remarks/>
        D54,
        
        /// <remarks/>
        D55,
        
        /// <remarks/>
        D65,
        
        /// <remarks/>
        D66,
        
        /// <remarks/>
        D67,
        
        /// <remarks/>
        D68,
        
        /// <remarks/>
        D70,
        
        /// <remarks/>
        D71,
        
        /// <remarks/>
        D72,
        
        /// <remarks/>
        D73,
        
        /// <remarks/>
        D74,
        
        /// <remarks/>
        D75,
        
        /// <remarks/>
        D76,
        
        /// <remarks/>
        D77,
        
        /// <remarks/>
        DA1,
        
        /// <remarks/>
        DA2,
        
        /// <remarks/>
        DA3,
        
        /// <remarks/>
        DA4,
        
        /// <remarks/>
        DCS,
        
        /// <remarks/>
        DD1,
        
        /// <remarks/>
        DD2,
        
        /// <remarks/>
        DD3,
        
        /// <remarks/>
        DD4,
        
        /// <remarks/>
        DD5,
        
        /// <remarks/>
        DDH,
        
        /// <remarks/>
        DE,
        
        /// <remarks/>
        DE1,
        
        /// <remarks/>
        DE2,
        
        /// <remarks/>
        DE3,
        
        /// <remarks/>
        DE4,
        
        /// <remarks/>
        DE5,
        
        /// <remarks/>
        DEF,
        
        /// <remarks/>
        DEL,
        
        /// <remarks/>
        DFE,
        
        /// <remarks/>
        DFH,
        
        /// <remarks/>
        DI,
        
        /// <remarks/>
        DI1,
        
        /// <remarks/>
        DI2,
        
        /// <remarks/>
        DI3,
        
        /// <remarks/>
        DI4,
        
        /// <remarks/>
        DI5,
        
        /// <remarks/>
        DI6,
        
        /// <remarks/>
        DI7,
        
        /// <remarks/>
        DIS,
        
        /// <remarks/>
        DKR,
        
        /// <remarks/>
        DLD,
        
        /// <remarks/>
        DLS,
        
        /// <remarks/>
        DLT,
        
        /// <remarks/>
        DOP,
        
        /// <remarks/>
        DOR,
        
        /// <remarks/>
        DP,
        
        /// <remarks/>
        DP2,
        
        /// <remarks/>
        DPS,
        
        /// <remarks/>
        DR,
        
        /// <remarks/>
        DRB,
        
        /// <remarks/>
        DRS,
        
        /// <remarks/>
        DS,
        
        /// <remarks/>
        DS1,
        
        /// <remarks/>
        DS2,
        
        /// <remarks/>
        DS3,
        
        /// <remarks/>
        DSL,
        
        /// <remarks/>
        DSW,
        
        /// <remarks/>
        DSZ,
        
        /// <remarks/>
        DTE,
        
        /// <remarks/>
        DTP,
        
        /// <remarks/>
        DTR,
        
        /// <remarks/>
        DUM,
        
        /// <remarks/>
        DUP,
        
        /// <remarks/>
        DUT,
        
        /// <remarks/>
        DW1,
        
        /// <remarks/>
        DW2,
        
        /// <remarks/>
        DW3,
        
        /// <remarks/>
        DW4,
        
        /// <remarks/>
        DW5,
        
        /// <remarks/>
        DWD,
        
        /// <remarks/>
        DWI,
        
        /// <remarks/>
        DX1,
        
        /// <remarks/>
        DX2,
        
        /// <remarks/>
        DX3,
        
        /// <remarks/>
        DX4,
        
        /// <remarks/>
        DX5,
        
        /// <remarks/>
        E01,
        
        /// <remarks/>
        E02,
        
        /// <remarks/>
        E03,
        
        /// <remarks/>
        E04,
        
        /// <remarks/>
        E05,
        
        /// <remarks/>
        E06,
        
        /// <remarks/>
        E20,
        
        /// <remarks/>
        E21,
        
        /// <remarks/>
        E22,
        
        /// <remarks/>
        E23,
        
        /// <remarks/>
        E24,
        
        /// <remarks/>
        E30,
        
        /// <remarks/>
        E31,
        
        /// <remarks/>
        E32,
        
        /// <remarks/>
        E33,
        
        /// <remarks/>
        E34,
        
        /// <remarks/>
        E35,
        
        /// <remarks/>
        E36,
        
        /// <remarks/>
        E37,
        
        /// <remarks/>
        E50,
        
        /// <remarks/>
        E51,
        
        /// <remarks/>
        E52,
        
        /// <remarks/>
        E53,
        
        /// <remarks/>
        E54,
        
        /// <remarks/>
        E55,
        
        /// <remarks/>
        E56,
        
        /// <remarks/>
        E57,
        
        /// <remarks/>
        E70,
        
        /// <remarks/>
        E71,
        
        /// <remarks/>
        E72,
        
        /// <remarks/>
        E73,
        
        /// <remarks/>
        E74,
        
        /// <remarks/>
        E80,
        
        /// <remarks/>
        ED1,
        
        /// <remarks/>
        ED2,
        
        /// <remarks/>
        ED3,
        
        /// <remarks/>
        ED4,
        
        /// <remarks/>
        ED5,
        
        /// <remarks/>
        EDP,
        
        /// <remarks/>
        EE,
        
        /// <remarks/>
        EFD,
        
        /// <remarks/>
        EM,
        
        /// <remarks/>
        EM1,
        
        /// <remarks/>
        EM2,
        
        /// <remarks/>
        EM3,
        
        /// <remarks/>
        EM4,
        
        /// <remarks/>
        EM5,
        
        /// <remarks/>
        EM6,
        
        /// <remarks/>
        EM7,
        
        /// <remarks/>
        EPR,
        
        /// <remarks/>
        ER,
        
        /// <remarks/>
        ER1,
        
        /// <remarks/>
        ER2,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        ES2,
        
        /// <remarks/>
        ESA,
        
        /// <remarks/>
        ESC,
        
        /// <remarks/>
        ESD,
        
        /// <remarks/>
        ESL,
        
        /// <remarks/>
        F01,
        
        /// <remarks/>
        F02,
        
        /// <remarks/>
        F03,
        
        /// <remarks/>
        F04,
        
        /// <remarks/>
        F05,
        
        /// <remarks/>
        F06,
        
        /// <remarks/>
        F10,
        
        /// <remarks/>
        F11,
        
        /// <remarks/>
        F12,
        
        /// <remarks/>
        F13,
        
        /// <remarks/>
        F14,
        
        /// <remarks/>
        F15,
        
        /// <remarks/>
        F16,
        
        /// <remarks/>
        F20,
        
        /// <remarks/>
        F21,
        
        /// <remarks/>
        F22,
        
        /// <remarks/>
        F23,
        
        /// <remarks/>
        F24,
        
        /// <remarks/>
        F30,
        
        /// <remarks/>
        F31,
        
        /// <remarks/>
        F32,
        
        /// <remarks/>
        F33,
        
        /// <remarks/>
        F34,
        
        /// <remarks/>
        F35,
        
        /// <remarks/>
        F40,
        
        /// <remarks/>
        F41,
        
        /// <remarks/>
        F60,
        
        /// <remarks/>
        F61,
        
        /// <remarks/>
        F62,
        
        /// <remarks/>
        F63,
        
        /// <remarks/>
        F64,
        
        /// <remarks/>
        F65,
        
        /// <remarks/>
        F66,
        
        /// <remarks/>
        FA,
        
        /// <remarks/>
        FA1,
        
        /// <remarks/>
        FA2,
        
        /// <remarks/>
        FA3,
        
        /// <remarks/>
        FAE,
        
        /// <remarks/>
        FAF,
        
        /// <remarks/>
        FAM,
        
        /// <remarks/>
        FAP,
        
        /// <remarks/>
        FCC,
        
        /// <remarks/>
        FDC,
        
        /// <remarks/>
        FE,
        
        /// <remarks/>
        FE1,
        
        /// <remarks/>
        FE2,
        
        /// <remarks/>
        FE3,
        
        /// <remarks/>
        FE4,
        
        /// <remarks/>
        FE5,
        
        /// <remarks/>
        FFA,
        
        /// <remarks/>
        FLR,
        
        /// <remarks/>
        FNL,
        
        /// <remarks/>
        FO,
        
        /// <remarks/>
        FO1,
        
        /// <remarks/>
        FO2,
        
        /// <remarks/>
        FO3,
        
        /// <remarks/>
        FOO,
        
        /// <remarks/>
        FPE,
        
        /// <remarks/>
        FPI,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        FR1,
        
        /// <remarks/>
        FR2,
        
        /// <remarks/>
        FR3,
        
        /// <remarks/>
        FR4,
        
        /// <remarks/>
        FR5,
        
        /// <remarks/>
        FRA,
        
        /// <remarks/>
        FRC,
        
        /// <remarks/>
        FRI,
        
        /// <remarks/>
        FRL,
        
        /// <remarks/>
        FS,
        
        /// <remarks/>
        FSB,
        
        /// <remarks/>
        FSL,
        
        /// <remarks/>
        FSO,
        
        /// <remarks/>
        FSR,
        
        /// <remarks/>
        FTC,
        
        /// <remarks/>
        FTT,
        
        /// <remarks/>
        FYB,
        
        /// <remarks/>
        FYE,
        
        /// <remarks/>
        FYL,
        
        /// <remarks/>
        FYP,
        
        /// <remarks/>
        FYY,
        
        /// <remarks/>
        GL,
        
        /// <remarks/>
        GN,
        
        /// <remarks/>
        GN2,
        
        /// <remarks/>
        GNF,
        
        /// <remarks/>
        GNI,
        
        /// <remarks/>
        HEC,
        
        /// <remarks/>
        HH,
        
        /// <remarks/>
        HM1,
        
        /// <remarks/>
        HM2,
        
        /// <remarks/>
        HM3,
        
        /// <remarks/>
        HMA,
        
        /// <remarks/>
        HMH,
        
        /// <remarks/>
        HMM,
        
        /// <remarks/>
        HMR,
        
        /// <remarks/>
        HMW,
        
        /// <remarks/>
        HO,
        
        /// <remarks/>
        HP,
        
        /// <remarks/>
        HR,
        
        /// <remarks/>
        HR1,
        
        /// <remarks/>
        HR2,
        
        /// <remarks/>
        HR3,
        
        /// <remarks/>
        HR4,
        
        /// <remarks/>
        HR5,
        
        /// <remarks/>
        HR6,
        
        /// <remarks/>
        HRR,
        
        /// <remarks/>
        HS,
        
        /// <remarks/>
        HUB,
        
        /// <remarks/>
        HUF,
        
        /// <remarks/>
        HUP,
        
        /// <remarks/>
        HUR,
        
        /// <remarks/>
        HV,
        
        /// <remarks/>
        IA,
        
        /// <remarks/>
        IAF,
        
        /// <remarks/>
        IB1,
        
        /// <remarks/>
        IB2,
        
        /// <remarks/>
        IDS,
        
        /// <remarks/>
        IES,
        
        /// <remarks/>
        IFR,
        
        /// <remarks/>
        IH,
        
        /// <remarks/>
        IHA,
        
        /// <remarks/>
        IHH,
        
        /// <remarks/>
        IIE,
        
        /// <remarks/>
        IL,
        
        /// <remarks/>
        IL1,
        
        /// <remarks/>
        IL2,
        
        /// <remarks/>
        IL3,
        
        /// <remarks/>
        IL4,
        
        /// <remarks/>
        IL5,
        
        /// <remarks/>
        INS,
        
        /// <remarks/>
        IOP,
        
        /// <remarks/>
        IP,
        
        /// <remarks/>
        IR,
        
        /// <remarks/>
        IRM,
        
        /// <remarks/>
        IRV,
        
        /// <remarks/>
        IS,
        
        /// <remarks/>
        ISC,
        
        /// <remarks/>
        ISL,
        
        /// <remarks/>
        IWT,
        
        /// <remarks/>
        JNL,
        
        /// <remarks/>
        JR1,
        
        /// <remarks/>
        JR2,
        
        /// <remarks/>
        JRP,
        
        /// <remarks/>
        JRR,
        
        /// <remarks/>
        JRS,
        
        /// <remarks/>
        JW,
        
        /// <remarks/>
        LAL,
        
        /// <remarks/>
        LAS,
        
        /// <remarks/>
        LBK,
        
        /// <remarks/>
        LBR,
        
        /// <remarks/>
        LCM,
        
        /// <remarks/>
        LCS,
        
        /// <remarks/>
        LD,
        
        /// <remarks/>
        LDP,
        
        /// <remarks/>
        LEM,
        
        /// <remarks/>
        LES,
        
        /// <remarks/>
        LEW,
        
        /// <remarks/>
        LI,
        
        /// <remarks/>
        LI1,
        
        /// <remarks/>
        LI2,
        
        /// <remarks/>
        LI3,
        
        /// <remarks/>
        LIF,
        
        /// <remarks/>
        LIT,
        
        /// <remarks/>
        LK,
        
        /// <remarks/>
        LLL,
        
        /// <remarks/>
        LNL,
        
        /// <remarks/>
        LNO,
        
        /// <remarks/>
        LOG,
        
        /// <remarks/>
        LOH,
        
        /// <remarks/>
        LOL,
        
        /// <remarks/>
        LOP,
        
        /// <remarks/>
        LOT,
        
        /// <remarks/>
        LOV,
        
        /// <remarks/>
        LOW,
        
        /// <remarks/>
        LP,
        
        /// <remarks/>
        LPC,
        
        /// <remarks/>
        LRL,
        
        /// <remarks/>
        LSA,
        
        /// <remarks/>
        LSB,
        
        /// <remarks/>
        LSL,
        
        /// <remarks/>
        LSV,
        
        /// <remarks/>
        LTP,
        
        /// <remarks/>
        LTS,
        
        /// <remarks/>
        LVO,
        
        /// <remarks/>
        M01,
        
        /// <remarks/>
        M02,
        
        /// <remarks/>
        M03,
        
        /// <remarks/>
        M04,
        
        /// <remarks/>
        M05,
        
        /// <remarks/>
        M06,
        
        /// <remarks/>
        M07,
        
        /// <remarks/>
        M08,
        
        /// <remarks/>
        M09,
        
        /// <remarks/>
        M10,
        
        /// <remarks/>
        M11,
        
        /// <remarks/>
        M12,
        
        /// <remarks/>
        M13,
        
        /// <remarks/>
        M14,
        
        /// <remarks/>
        M15,
        
        /// <remarks/>
        M16,
        
        /// <remarks/>
        M17,
        
        /// <remarks/>
        M18,
        
        /// <remarks/>
        M19,
        
        /// <remarks/>
        M25,
        
        /// <remarks/>
        M30,
        
        /// <remarks/>
        M31,
        
        /// <remarks/>
        M32,
        
        /// <remarks/>
        M33,
        
        /// <remarks/>
        M34,
        
        /// <remarks/>
        M40,
        
        /// <remarks/>
        M41,
        
        /// <remarks/>
        M42,
        
        /// <remarks/>
        M43,
        
        /// <remarks/>
        M44,
        
        /// <remarks/>
        M45,
        
        /// <remarks/>
        M46,
        
        /// <remarks/>
        M47,
        
        /// <remarks/>
        M48,
        
        /// <remarks/>
        M49,
        
        /// <remarks/>
        M50,
        
        /// <remarks/>
        M51,
        
        /// <remarks/>
        M52,
        
        /// <remarks/>
        M53,
        
        /// <remarks/>
        M54,
        
        /// <remarks/>
        M55,
        
        /// <remarks/>
        M56,
        
        /// <remarks/>
        M57,
        
        /// <remarks/>
        M58,
        
        /// <remarks/>
        M60,
        
        /// <remarks/>
        M61,
        
        /// <remarks/>
        M62,
        
        /// <remarks/>
        M70,
        
        /// <remarks/>
        M71,
        
        /// <remarks/>
        M72,
        
        /// <remarks/>
        M73,
        
        /// <remarks/>
        M74,
        
        /// <remarks/>
        M75,
        
        /// <remarks/>
        M76,
        
        /// <remarks/>
        M77,
        
        /// <remarks/>
        M80,
        
        /// <remarks/>
        M81,
        
        /// <remarks/>
        M82,
        
        /// <remarks/>
        M83,
        
        /// <remarks/>
        M84,
        
        /// <remarks/>
        MCA,
        
        /// <remarks/>
        MDP,
        
        /// <remarks/>
        MEP,
        
        /// <remarks/>
        MEQ,
        
        /// <remarks/>
        MES,
        
        /// <remarks/>
        MFC,
        
        /// <remarks/>
        MFT,
        
        /// <remarks/>
        MIC,
        
        /// <remarks/>
        MIS,
        
        /// <remarks/>
        MLT,
        
        /// <remarks/>
        MP,
        
        /// <remarks/>
        MPA,
        
        /// <remarks/>
        MPF,
        
        /// <remarks/>
        MR,
        
        /// <remarks/>
        MR1,
        
        /// <remarks/>
        MR2,
        
        /// <remarks/>
        MR3,
        
        /// <remarks/>
        MR4,
        
        /// <remarks/>
        MR5,
        
        /// <remarks/>
        MR6,
        
        /// <remarks/>
        MRA,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MS1,
        
        /// <remarks/>
        MS2,
        
        /// <remarks/>
        MS3,
        
        /// <remarks/>
        MS4,
        
        /// <remarks/>
        MS5,
        
        /// <remarks/>
        MS6,
        
        /// <remarks/>
        MT1,
        
        /// <remarks/>
        MT2,
        
        /// <remarks/>
        MTM,
        
        /// <remarks/>
        MV2,
        
        /// <remarks/>
        N01,
        
        /// <remarks/>
        N02,
        
        /// <remarks/>
        N03,
        
        /// <remarks/>
        N04,
        
        /// <remarks/>
        N05,
        
        /// <remarks/>
        N06,
        
        /// <remarks/>
        N07,
        
        /// <remarks/>
        N08,
        
        /// <remarks/>
        N09,
        
        /// <remarks/>
        N20,
        
        /// <remarks/>
        N21,
        
        /// <remarks/>
        N22,
        
        /// <remarks/>
        N23,
        
        /// <remarks/>
        N24,
        
        /// <remarks/>
        N25,
        
        /// <remarks/>
        N26,
        
        /// <remarks/>
        N30,
        
        /// <remarks/>
        N31,
        
        /// <remarks/>
        N40,
        
        /// <remarks/>
        N41,
        
        /// <remarks/>
        N42,
        
        /// <remarks/>
        N43,
        
        /// <remarks/>
        N44,
        
        /// <remarks/>
        N50,
        
        /// <remarks/>
        N51,
        
        /// <remarks/>
        N52,
        
        /// <remarks/>
        N53,
        
        /// <remarks/>
        N54,
        
        /// <remarks/>
        N55,
        
        /// <remarks/>
        N56,
        
        /// <remarks/>
        N60,
        
        /// <remarks/>
        N61,
        
        /// <remarks/>
        N62,
        
        /// <remarks/>
        N63,
        
        /// <remarks/>
        N70,
        
        /// <remarks/>
        N71,
        
        /// <remarks/>
        N72,
        
        /// <remarks/>
        N80,
        
        /// <remarks/>
        N81,
        
        /// <remarks/>
        N82,
        
        /// <remarks/>
        N83,
        
        /// <remarks/>
        N84,
        
        /// <remarks/>
        NAC,
        
        /// <remarks/>
        NAK,
        
        /// <remarks/>
        NAL,
        
        /// <remarks/>
        NAR,
        
        /// <remarks/>
        NAZ,
        
        /// <remarks/>
        NCA,
        
        /// <remarks/>
        NCB,
        
        /// <remarks/>
        NCO,
        
        /// <remarks/>
        NCT,
        
        /// <remarks/>
        NDC,
        
        /// <remarks/>
        NDE,
        
        /// <remarks/>
        NE2,
        
        /// <remarks/>
        NEF,
        
        /// <remarks/>
        NEG,
        
        /// <remarks/>
        NFL,
        
        /// <remarks/>
        NGA,
        
        /// <remarks/>
        NH,
        
        /// <remarks/>
        NHI,
        
        /// <remarks/>
        NIA,
        
        /// <remarks/>
        NID,
        
        /// <remarks/>
        NIL,
        
        /// <remarks/>
        NIN,
        
        /// <remarks/>
        NKS,
        
        /// <remarks/>
        NKY,
        
        /// <remarks/>
        NL,
        
        /// <remarks/>
        NLA,
        
        /// <remarks/>
        NLP,
        
        /// <remarks/>
        NMA,
        
        /// <remarks/>
        NMD,
        
        /// <remarks/>
        NME,
        
        /// <remarks/>
        NMI,
        
        /// <remarks/>
        NMN,
        
        /// <remarks/>
        NMO,
        
        /// <remarks/>
        NMS,
        
        /// <remarks/>
        NMT,
        
        /// <remarks/>
        NNC,
        
        /// <remarks/>
        NND,
        
        /// <remarks/>
        NNE,
        
        /// <remarks/>
        NNH,
        
        /// <remarks/>
        NNJ,
        
        /// <remarks/>
        NNM,
        
        /// <remarks/>
        NNV,
        
        /// <remarks/>
        NNY,
        
        /// <remarks/>
        NOH,
        
        /// <remarks/>
        NOK,
        
        /// <remarks/>
        NOR,
        
        /// <remarks/>
        NP1,
        
        /// <remarks/>
        NP2,
        
        /// <remarks/>
        NP3,
        
        /// <remarks/>
        NPA,
        
        /// <remarks/>
        NPZ,
        
        /// <remarks/>
        NR,
        
        /// <remarks/>
        NRD,
        
        /// <remarks/>
        NRI,
        
        /// <remarks/>
        NRT,
        
        /// <remarks/>
        NRV,
        
        /// <remarks/>
        NSC,
        
        /// <remarks/>
        NSD,
        
        /// <remarks/>
        NTN,
        
        /// <remarks/>
        NTX,
        
        /// <remarks/>
        NUT,
        
        /// <remarks/>
        NVA,
        
        /// <remarks/>
        NWA,
        
        /// <remarks/>
        NWI,
        
        /// <remarks/>
        NWV,
        
        /// <remarks/>
        NWY,
        
        /// <remarks/>
        OAL,
        
        /// <remarks/>
        OBL,
        
        /// <remarks/>
        OCA,
        
        /// <remarks/>
        OCD,
        
        /// <remarks/>
        OCF,
        
        /// <remarks/>
        ODI,
        
        /// <remarks/>
        OEI,
        
        /// <remarks/>
        OGC,
        
        /// <remarks/>
        OLF,
        
        /// <remarks/>
        OLH,
        
        /// <remarks/>
        OLL,
        
        /// <remarks/>
        OLS,
        
        /// <remarks/>
        OLT,
        
        /// <remarks/>
        OLW,
        
        /// <remarks/>
        OOC,
        
        /// <remarks/>
        OOS,
        
        /// <remarks/>
        OOV,
        
        /// <remarks/>
        ORL,
        
        /// <remarks/>
        ORR,
        
        /// <remarks/>
        OS1,
        
        /// <remarks/>
        OS2,
        
        /// <remarks/>
        OS3,
        
        /// <remarks/>
        OS4,
        
        /// <remarks/>
        OS5,
        
        /// <remarks/>
        OSC,
        
        /// <remarks/>
        OSI,
        
        /// <remarks/>
        OSX,
        
        /// <remarks/>
        OWP,
        
        /// <remarks/>
        OWS,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        PA1,
        
        /// <remarks/>
        PA2,
        
        /// <remarks/>
        PA3,
        
        /// <remarks/>
        PA4,
        
        /// <remarks/>
        PA5,
        
        /// <remarks/>
        PA6,
        
        /// <remarks/>
        PAB,
        
        /// <remarks/>
        PAC,
        
        /// <remarks/>
        PAL,
        
        /// <remarks/>
        PAR,
        
        /// <remarks/>
        PAV,
        
        /// <remarks/>
        PB,
        
        /// <remarks/>
        PC,
        
        /// <remarks/>
        PCC,
        
        /// <remarks/>
        PCR,
        
        /// <remarks/>
        PCS,
        
        /// <remarks/>
        PD,
        
        /// <remarks/>
        PDI,
        
        /// <remarks/>
        PDR,
        
        /// <remarks/>
        PDS,
        
        /// <remarks/>
        PER,
        
        /// <remarks/>
        PEW,
        
        /// <remarks/>
        PFA,
        
        /// <remarks/>
        PGH,
        
        /// <remarks/>
        PKR,
        
        /// <remarks/>
        PL,
        
        /// <remarks/>
        PM1,
        
        /// <remarks/>
        PM2,
        
        /// <remarks/>
        PNA,
        
        /// <remarks/>
        PNL,
        
        /// <remarks/>
        PO,
        
        /// <remarks/>
        PO1,
        
        /// <remarks/>
        PO2,
        
        /// <remarks/>
        POD,
        
        /// <remarks/>
        POL,
        
        /// <remarks/>
        POR,
        
        /// <remarks/>
        PR,
        
        /// <remarks/>
        PRA,
        
        /// <remarks/>
        PRK,
        
        /// <remarks/>
        PRW,
        
        /// <remarks/>
        PSB,
        
        /// <remarks/>
        PT,
        
        /// <remarks/>
        PT1,
        
        /// <remarks/>
        PTC,
        
        /// <remarks/>
        PTO,
        
        /// <remarks/>
        PTS,
        
        /// <remarks/>
        PU,
        
        /// <remarks/>
        PV1,
        
        /// <remarks/>
        PV2,
        
        /// <remarks/>
        PV3,
        
        /// <remarks/>
        RAR,
        
        /// <remarks/>
        RBI,
        
        /// <remarks/>
        RD,
        
        /// <remarks/>
        RDP,
        
        /// <remarks/>
        RE2,
        
        /// <remarks/>
        RE3,
        
        /// <remarks/>
        RED,
        
        /// <remarks/>
        REF,
        
        /// <remarks/>
        RK,
        
        /// <remarks/>
        RK1,
        
        /// <remarks/>
        RK2,
        
        /// <remarks/>
        RK3,
        
        /// <remarks/>
        RK4,
        
        /// <remarks/>
        RL1,
        
        /// <remarks/>
        RL2,
        
        /// <remarks/>
        RMC,
        
        /// <remarks/>
        RNL,
        
        /// <remarks/>
        ROL,
        
        /// <remarks/>
        ROO,
        
        /// <remarks/>
        RPL,
        
        /// <remarks/>
        RR,
        
        /// <remarks/>
        RR1,
        
        /// <remarks/>
        RR2,
        
        /// <remarks/>
        RR3,
        
        /// <remarks/>
        RR4,
        
        /// <remarks/>
        RR5,
        
        /// <remarks/>
        RRC,
        
        /// <remarks/>
        RRL,
        
        /// <remarks/>
        RSS,
        
        /// <remarks/>
        RSV,
        
        /// <remarks/>
        RT,
        
        /// <remarks/>
        RT1,
        
        /// <remarks/>
        RT2,
        
        /// <remarks/>
        RT3,
        
        /// <remarks/>
        RT4,
        
        /// <remarks/>
        RTP,
        
        /// <remarks/>
        RTT,
        
        /// <remarks/>
        RV,
        
        /// <remarks/>
        RV1,
        
        /// <remarks/>
        RV2,
        
        /// <remarks/>
        RV3,
        
        /// <remarks/>
        RV4,
        
        /// <remarks/>
        RW,
        
        /// <remarks/>
        RW1,
        
        /// <remarks/>
        RW2,
        
        /// <remarks/>
        RW3,
        
        /// <remarks/>
        RW4,
        
        /// <remarks/>
        RW5,
        
        /// <remarks/>
        S00,
        
        /// <remarks/>
        S01,
        
        /// <remarks/>
        S02,
        
        /// <remarks/>
        S03,
        
        /// <remarks/>
        S04,
        
        /// <remarks/>
        S05,
        
        /// <remarks/>
        S06,
        
        /// <remarks/>
        S11,
        
        /// <remarks/>
        S15,
        
        /// <remarks/>
        S16,
        
        /// <remarks/>
        S21,
        
        /// <remarks/>
        S26,
        
        /// <remarks/>
        S31,
        
        /// <remarks/>
        S36,
        
        /// <remarks/>
        S41,
        
        /// <remarks/>
        S50,
        
        /// <remarks/>
        S51,
        
        /// <remarks/>
        S61,
        
        /// <remarks/>
        S71,
        
        /// <remarks/>
        S81,
        
        /// <remarks/>
        S91,
        
        /// <remarks/>
        S92,
        
        /// <remarks/>
        S93,
        
        /// <remarks/>
        S94,
        
        /// <remarks/>
        S95,
        
        /// <remarks/>
        S96,
        
        /// <remarks/>
        S97,
        
        /// <remarks/>
        S98,
        
        /// <remarks/>
        S99,
        
        /// <remarks/>
        SA,
        
        /// <remarks/>
        SAF,
        
        /// <remarks/>
        SB1,
        
        /// <remarks/>
        SB2,
        
        /// <remarks/>
        SB3,
        
        /// <remarks/>
        SBD,
        
        /// <remarks/>
        SBE,
        
        /// <remarks/>
        SBL,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        SC1,
        
        /// <remarks/>
        SC2,
        
        /// <remarks/>
        SC3,
        
        /// <remarks/>
        SC4,
        
        /// <remarks/>
        SC5,
        
        /// <remarks/>
        SC6,
        
        /// <remarks/>
        SCL,
        
        /// <remarks/>
        SD,
        
        /// <remarks/>
        SD1,
        
        /// <remarks/>
        SDE,
        
        /// <remarks/>
        SEL,
        
        /// <remarks/>
        SEV,
        
        /// <remarks/>
        SG,
        
        /// <remarks/>
        SGC,
        
        /// <remarks/>
        SI,
        
        /// <remarks/>
        SI1,
        
        /// <remarks/>
        SI2,
        
        /// <remarks/>
        SI3,
        
        /// <remarks/>
        SIG,
        
        /// <remarks/>
        SL,
        
        /// <remarks/>
        SL1,
        
        /// <remarks/>
        SL2,
        
        /// <remarks/>
        SL3,
        
        /// <remarks/>
        SL4,
        
        /// <remarks/>
        SL5,
        
        /// <remarks/>
        SLL,
        
        /// <remarks/>
        SMV,
        
        /// <remarks/>
        SNO,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        SOC,
        
        /// <remarks/>
        SOE,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        SP1,
        
        /// <remarks/>
        SP2,
        
        /// <remarks/>
        SP3,
        
        /// <remarks/>
        SP4,
        
        /// <remarks/>
        SP5,
        
        /// <remarks/>
        SP6,
        
        /// <remarks/>
        SPL,
        
        /// <remarks/>
        SPV,
        
        /// <remarks/>
        SR,
        
        /// <remarks/>
        SRR,
        
        /// <remarks/>
        SS,
        
        /// <remarks/>
        SSB,
        
        /// <remarks/>
        SSD,
        
        /// <remarks/>
        SSL,
        
        /// <remarks/>
        SSM,
        
        /// <remarks/>
        STR,
        
        /// <remarks/>
        SUP,
        
        /// <remarks/>
        T13,
        
        /// <remarks/>
        TCD,
        
        /// <remarks/>
        TCS,
        
        /// <remarks/>
        TFE,
        
        /// <remarks/>
        TI,
        
        /// <remarks/>
        TID,
        
        /// <remarks/>
        TIV,
        
        /// <remarks/>
        TKR,
        
        /// <remarks/>
        TL,
        
        /// <remarks/>
        TMD,
        
        /// <remarks/>
        TMT,
        
        /// <remarks/>
        TMV,
        
        /// <remarks/>
        TNP,
        
        /// <remarks/>
        TO2,
        
        /// <remarks/>
        TOB,
        
        /// <remarks/>
        TP,
        
        /// <remarks/>
        TPD,
        
        /// <remarks/>
        TR,
        
        /// <remarks/>
        TR2,
        
        /// <remarks/>
        TR3,
        
        /// <remarks/>
        TR4,
        
        /// <remarks/>
        TR5,
        
        /// <remarks/>
        TSC,
        
        /// <remarks/>
        TU,
        
        /// <remarks/>
        TU1,
        
        /// <remarks/>
        TU2,
        
        /// <remarks/>
        TU3,
        
        /// <remarks/>
        TV,
        
        /// <remarks/>
        U01,
        
        /// <remarks/>
        U02,
        
        /// <remarks/>
        U03,
        
        /// <remarks/>
        U04,
        
        /// <remarks/>
        U05,
        
        /// <remarks/>
        U06,
        
        /// <remarks/>
        U07,
        
        /// <remarks/>
        U08,
        
        /// <remarks/>
        U20,
        
        /// <remarks/>
        U21,
        
        /// <remarks/>
        U22,
        
        /// <remarks/>
        U23,
        
        /// <remarks/>
        U24,
        
        /// <remarks/>
        U25,
        
        /// <remarks/>
        U26,
        
        /// <remarks/>
        U30,
        
        /// <remarks/>
        U31,
        
        /// <remarks/>
        U32,
        
        /// <remarks/>
        U33,
        
        /// <remarks/>
        UD,
        
        /// <remarks/>
        UFL,
        
        /// <remarks/>
        UJ,
        
        /// <remarks/>
        UL,
        
        /// <remarks/>
        UMV,
        
        /// <remarks/>
        UTP,
        
        /// <remarks/>
        VES,
        
        /// <remarks/>
        VIN,
        
        /// <remarks/>
        VLP,
        
        /// <remarks/>
        VLR,
        
        /// <remarks/>
        VNI,
        
        /// <remarks/>
        VO,
        
        /// <remarks/>
        VR,
        
        /// <remarks/>
        VR1,
        
        /// <remarks/>
        VR2,
        
        /// <remarks/>
        VR3,
        
        /// <remarks/>
        VR4,
        
        /// <remarks/>
        VR5,
        
        /// <remarks/>
        VR6,
        
        /// <remarks/>
        VS,
        
        /// <remarks/>
        VSL,
        
        /// <remarks/>
        VTF,
        
        /// <remarks/>
        W01,
        
        /// <remarks/>
        W10,
        
        /// <remarks/>
        W11,
        
        /// <remarks/>
        W12,
        
        /// <remarks/>
        W13,
        
        /// <remarks/>
        W14,
        
        /// <remarks/>
        W15,
        
        /// <remarks/>
        W20,
        
        /// <remarks/>
        W21,
        
        /// <remarks/>
        W22,
        
        /// <remarks/>
        W23,
        
        /// <remarks/>
        W24,
        
        /// <remarks/>
        W25,
        
        /// <remarks/>
        W26,
        
        /// <remarks/>
        W30,
        
        /// <remarks/>
        W31,
        
        /// <remarks/>
        WF,
        
        /// <remarks/>
        WS,
        
        /// <remarks/>
        WW,
        
        /// <remarks/>
        WW1,
        
        /// <remarks/>
        WW2,
        
        /// <remarks/>
        WW3,
    }
}
