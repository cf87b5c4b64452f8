#pragma warning disable 1591

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class deleteAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal deleteAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PELDEVEXMessageResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PELDEVEXMessageResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum Action {
        New,
        Update,
        Cancel,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum CitizenshipCodeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        VL,
        PL,
        WK,
        VS,
        OO,
        AA,
        AC,
        AJ,
        AK,
        AL,
        AQ,
        AR,
        AU,
        AZ,
        BG,
        BM,
        BZ,
        CA,
        CB,
        CC,
        CD,
        CJ,
        CK,
        CN,
        CO,
        CQ,
        CR,
        CT,
        CV,
        DC,
        DE,
        DK,
        DR,
        EL,
        EN,
        EY,
        FL,
        FN,
        GA,
        GC,
        GE,
        GG,
        GK,
        GT,
        HD,
        HI,
        HK,
        HT,
        HU,
        IA,
        IC,
        ID,
        IE,
        II,
        IL,
        IN,
        IO,
        IR,
        IS,
        IT,
        JA,
        JM,
        KE,
        KO,
        KR,
        KS,
        KY,
        LA,
        LB,
        LN,
        LS,
        MA,
        MD,
        ME,
        MI,
        MM,
        MN,
        MO,
        MQ,
        MS,
        MT,
        MX,
        NB,
        NC,
        ND,
        NE,
        NF,
        NG,
        NH,
        NJ,
        NK,
        NM,
        NS,
        NV,
        NW,
        NY,
        NZ,
        OH,
        OK,
        ON,
        OR,
        PA,
        PI,
        PK,
        PO,
        PQ,
        PR,
        PT,
        PU,
        QC,
        RI,
        RU,
        SC,
        SD,
        SF,
        SP,
        SQ,
        SR,
        SS,
        SX,
        SY,
        SZ,
        TH,
        TN,
        TT,
        TW,
        TX,
        UT,
        UY,
        VA,
        VI,
        VM,
        VT,
        VZ,
        WA,
        WG,
        WI,
        WN,
        WV,
        WY,
        EU,
        PM,
        UA,
        AF,
        AN,
        AD,
        AO,
        AE,
        AY,
        AI,
        AT,
        AP,
        AH,
        AS,
        AV,
        BD,
        BE,
        BW,
        BL,
        BB,
        BF,
        BH,
        DH,
        BN,
        BV,
        BP,
        BT,
        BQ,
        BO,
        VB,
        BX,
        BU,
        UV,
        BR,
        BI,
        BY,
        CM,
        ZI,
        CP,
        CW,
        CF,
        HR,
        DB,
        DD,
        DG,
        CX,
        RB,
        DI,
        DJ,
        IY,
        KC,
        CS,
        EZ,
        DN,
        DM,
        DU,
        EM,
        EK,
        ES,
        EO,
        ER,
        FA,
        FO,
        FS,
        FJ,
        FD,
        FG,
        FP,
        FR,
        GB,
        GZ,
        RG,
        GL,
        GO,
        GN,
        GJ,
        GP,
        GF,
        GI,
        PG,
        GY,
        IQ,
        IB,
        JN,
        JE,
        JO,
        JU,
        KT,
        KB,
        KN,
        KU,
        KZ,
        LT,
        LE,
        LY,
        LI,
        LH,
        LX,
        OC,
        MP,
        IM,
        MF,
        MZ,
        MV,
        ML,
        MY,
        KH,
        ZB,
        MU,
        UM,
        YO,
        HE,
        LD,
        MJ,
        MG,
        RR,
        ZO,
        SJ,
        NR,
        NP,
        NX,
        TS,
        NQ,
        NU,
        NN,
        IU,
        OF,
        VN,
        NI,
        OI,
        OM,
        PD,
        NO,
        PF,
        PV,
        ST,
        RC,
        PC,
        TI,
        QA,
        RE,
        RA,
        RF,
        RW,
        HS,
        LU,
        PS,
        VV,
        SH,
        TP,
        SB,
        SG,
        SE,
        SA,
        LF,
        LO,
        BS,
        SM,
        GS,
        TE,
        CY,
        SU,
        ZC,
        SV,
        SW,
        TJ,
        TZ,
        TO,
        TK,
        TG,
        TQ,
        TM,
        TD,
        TF,
        TU,
        TY,
        UR,
        TR,
        TV,
        UG,
        UK,
        TC,
        US,
        UZ,
        HN,
        VY,
        RV,
        WL,
        WF,
        WB,
        RS,
        WS,
        RY,
        YG,
        AG,
        BJ,
        CE,
        CI,
        CL,
        CH,
        CU,
        DO,
        GU,
        GR,
        HL,
        JL,
        DF,
        MC,
        MR,
        NA,
        NL,
        OA,
        PB,
        QU,
        QR,
        SL,
        SI,
        SO,
        TB,
        TA,
        TL,
        VC,
        YU,
        ZA,
        AB,
        BC,
        MB,
        NT,
        PE,
        SN,
        YT,
        BK,
        CZ,
        CG,
        GM,
        HO,
        JR,
        JI,
        KI,
        MK,
        MH,
        MW,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum ComplaintEnum {
        CR,
        LO,
        MV,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum DegreeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        F,
        FA,
        FB,
        FS,
        FU,
        M,
        MA,
        MB,
        MU,
        V,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum FindingTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        [System.Xml.Serialization.XmlEnumAttribute("Administrative Guilty")]
        AdministrativeGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Appealed to Superior Court - Finding of Guilty")]
        AppealedtoSuperiorCourtFindingofGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Appealed to Supreme Court - Finding of Guilty")]
        AppealedtoSupremeCourtFindingofGuilty,
        Default,
        Denied,
        [System.Xml.Serialization.XmlEnumAttribute("Directed Verdict")]
        DirectedVerdict,
        Dismissed,
        [System.Xml.Serialization.XmlEnumAttribute("Dismissed for Lack of Prosecution")]
        DismissedforLackofProsecution,
        [System.Xml.Serialization.XmlEnumAttribute("Dismissed With Prejudice")]
        DismissedWithPrejudice,
        [System.Xml.Serialization.XmlEnumAttribute("Dismissed Without Prejudice")]
        DismissedWithoutPrejudice,
        Extradited,
        [System.Xml.Serialization.XmlEnumAttribute("Finding of Guilty")]
        FindingofGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Finding of Not Guilty")]
        FindingofNotGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Finding of True")]
        FindingofTrue,
        [System.Xml.Serialization.XmlEnumAttribute("Finding of Not True")]
        FindingofNotTrue,
        [System.Xml.Serialization.XmlEnumAttribute("Found Incompetent to Stand Trial")]
        FoundIncompetenttoStandTrial,
        Granted,
        Guilty,
        [System.Xml.Serialization.XmlEnumAttribute("Guilty by Court")]
        GuiltybyCourt,
        Indicted,
        [System.Xml.Serialization.XmlEnumAttribute("Jury Verdict of Guilty")]
        JuryVerdictofGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Jury Verdict of Not Guilty")]
        JuryVerdictofNotGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("No Probable Cause Found")]
        NoProbableCauseFound,
        [System.Xml.Serialization.XmlEnumAttribute("Nolle Prossed")]
        NolleProssed,
        [System.Xml.Serialization.XmlEnumAttribute("Not Guilty By Court")]
        NotGuiltyByCourt,
        [System.Xml.Serialization.XmlEnumAttribute("Not Guilty by Reason of Insanity")]
        NotGuiltybyReasonofInsanity,
        [System.Xml.Serialization.XmlEnumAttribute("Placed on File with Finding")]
        PlacedonFilewithFinding,
        [System.Xml.Serialization.XmlEnumAttribute("Placed on File w/o Finding")]
        PlacedonFilewoFinding,
        [System.Xml.Serialization.XmlEnumAttribute("Plea of Guilty")]
        PleaofGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Probable Cause Found Boundover")]
        ProbableCauseFoundBoundover,
        [System.Xml.Serialization.XmlEnumAttribute("Probable Cause Waived")]
        ProbableCauseWaived,
        Remanded,
        Severed,
        Transferred,
        [System.Xml.Serialization.XmlEnumAttribute("Underlying Charges Filed")]
        UnderlyingChargesFiled,
        Vacated,
        [System.Xml.Serialization.XmlEnumAttribute("Waived Extradition")]
        WaivedExtradition,
        Withdrawn,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum GrandJuryEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        IND,
        INFO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum InchoateEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        Accomplice,
        Attempt,
        Conspiracy,
        Solicitation,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum IndicatorEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        Y,
        N,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0", IncludeInSchema=false)]
    public enum ItemChoiceType {
        DeathSentenceFlag,
        LifeSentenceFlag,
        Term,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        CustomerNumber,
        DriverLicenseNumber,
        DriverLicenseNumberNH,
        DriverLicenseNumberNHLegacy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        CustomerNumberBusiness,
        IDMSNameKey,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum J1StatusEnum {
        Success,
        Error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum LicenseTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        OPR,
        CDL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum NcicEyeColorEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        BLK,
        BLU,
        BRO,
        GRN,
        GRY,
        HAZ,
        MAR,
        MUL,
        PNK,
        XXX,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum NcicHairColorEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        BLK,
        BLN,
        BRO,
        GRY,
        RED,
        SDY,
        WHI,
        BLD,
        [System.Xml.Serialization.XmlEnumAttribute("SDY")]
        SDY1,
        [System.Xml.Serialization.XmlEnumAttribute("WHI")]
        WHI1,
        XXX,
        BLU,
        GRN,
        ONG,
        PNK,
        PLE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum NcicRaceCodeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        A,
        I,
        B,
        W,
        U,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum NcicSexCodeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        M,
        F,
        U,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum PleaTypeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        Alford,
        Chargeable,
        Guilty,
        [System.Xml.Serialization.XmlEnumAttribute("No Plea")]
        NoPlea,
        [System.Xml.Serialization.XmlEnumAttribute("Nolo Contendere")]
        NoloContendere,
        [System.Xml.Serialization.XmlEnumAttribute("Not Chargeable")]
        NotChargeable,
        [System.Xml.Serialization.XmlEnumAttribute("Not Guilty")]
        NotGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Not True")]
        NotTrue,
        [System.Xml.Serialization.XmlEnumAttribute("Sufficient Facts")]
        SufficientFacts,
        True,
        [System.Xml.Serialization.XmlEnumAttribute("Change of Plea to Guilty")]
        ChangeofPleatoGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Change of Plea to Nolo")]
        ChangeofPleatoNolo,
        [System.Xml.Serialization.XmlEnumAttribute("Change of Plea to Nolo - Neg Plea")]
        ChangeofPleatoNoloNegPlea,
        [System.Xml.Serialization.XmlEnumAttribute("Change of Plea to Guilty - Neg Plea")]
        ChangeofPleatoGuiltyNegPlea,
        [System.Xml.Serialization.XmlEnumAttribute("Warr/Def Cleared Plea of Guilty")]
        WarrDefClearedPleaofGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Warr/Def Cleared Plea of Not Guilty")]
        WarrDefClearedPleaofNotGuilty,
        [System.Xml.Serialization.XmlEnumAttribute("Warr/Def Cleared Plea of Nolo")]
        WarrDefClearedPleaofNolo,
        [System.Xml.Serialization.XmlEnumAttribute("Plea by Mail - Guilty Plea")]
        PleabyMailGuiltyPlea,
        [System.Xml.Serialization.XmlEnumAttribute("Plea by Mail - Nolo Plea")]
        PleabyMailNoloPlea,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum ResponseEnum {
        MA,
        PBMC,
        PBMD,
        W,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum SentEnhEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(a)")]
        Item6516Ia,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(b)")]
        Item6516Ib,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(c)")]
        Item6516Ic,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(d)")]
        Item6516Id,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(e)")]
        Item6516Ie,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(f)")]
        Item6516If,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(g)")]
        Item6516Ig,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(h)")]
        Item6516Ih,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(i)")]
        Item6516Ii,
        [System.Xml.Serialization.XmlEnumAttribute("6516I(j)")]
        Item6516Ij,
        [System.Xml.Serialization.XmlEnumAttribute("59714-b")]
        Item59714b,
        [System.Xml.Serialization.XmlEnumAttribute("6512II-g")]
        Item6512IIg,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum SpeedCalcEnum {
        Radar,
        Aircraft,
        Clocked,
        Laser,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum StateCodeEnum {
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        VL,
        PL,
        WK,
        VS,
        OO,
        AA,
        AC,
        AJ,
        AK,
        AL,
        AQ,
        AR,
        AU,
        AZ,
        BG,
        BM,
        BZ,
        CA,
        CB,
        CC,
        CD,
        CJ,
        CK,
        CN,
        CO,
        CQ,
        CR,
        CT,
        CV,
        DC,
        DE,
        DK,
        DR,
        EL,
        EN,
        EY,
        FL,
        FN,
        GA,
        GC,
        GE,
        GG,
        GK,
        GT,
        HD,
        HI,
        HK,
        HT,
        HU,
        IA,
        IC,
        ID,
        IE,
        II,
        IL,
        IN,
        IO,
        IR,
        IS,
        IT,
        JA,
        JM,
        KE,
        KO,
        KR,
        KS,
        KY,
        LA,
        LB,
        LN,
        LS,
        MA,
        MD,
        ME,
        MI,
        MM,
        MN,
        MO,
        MQ,
        MS,
        MT,
        MX,
        NB,
        NC,
        ND,
        NE,
        NF,
        NG,
        NH,
        NJ,
        NK,
        NM,
        NS,
        NV,
        NW,
        NY,
        NZ,
        OH,
        OK,
        ON,
        OR,
        PA,
        PI,
        PK,
        PO,
        PQ,
        PR,
        PT,
        PU,
        QC,
        RI,
        RU,
        SC,
        SD,
        SF,
        SP,
        SQ,
        SR,
        SS,
        SX,
        SY,
        SZ,
        TH,
        TN,
        TT,
        TW,
        TX,
        UT,
        UY,
        VA,
        VI,
        VM,
        VT,
        VZ,
        WA,
        WG,
        WI,
        WN,
        WV,
        WY,
        EU,
        PM,
        UA,
        AF,
        AN,
        AD,
        AO,
        AE,
        AY,
        AI,
        AT,
        AP,
        AH,
        AS,
        AV,
        BD,
        BE,
        BW,
        BL,
        BB,
        BF,
        BH,
        DH,
        BN,
        BV,
        BP,
        BT,
        BQ,
        BO,
        VB,
        BX,
        BU,
        UV,
        BR,
        BI,
        BY,
        CM,
        ZI,
        CP,
        CW,
        CF,
        HR,
        DB,
        DD,
        DG,
        CX,
        RB,
        DI,
        DJ,
        IY,
        KC,
        CS,
        EZ,
        DN,
        DM,
        DU,
        EM,
        EK,
        ES,
        EO,
        ER,
        FA,
        FO,
        FS,
        FJ,
        FD,
        FG,
        FP,
        FR,
        GB,
        GZ,
        RG,
        GL,
        GO,
        GN,
        GJ,
        GP,
        GF,
        GI,
        PG,
        GY,
        IQ,
        IB,
        JN,
        JE,
        JO,
        JU,
        KT,
        KB,
        KN,
        KU,
        KZ,
        LT,
        LE,
        LY,
        LI,
        LH,
        LX,
        OC,
        MP,
        IM,
        MF,
        MZ,
        MV,
        ML,
        MY,
        KH,
        ZB,
        MU,
        UM,
        YO,
        HE,
        LD,
        MJ,
        MG,
        RR,
        ZO,
        SJ,
        NR,
        NP,
        NX,
        TS,
        NQ,
        NU,
        NN,
        IU,
        OF,
        VN,
        NI,
        OI,
        OM,
        PD,
        NO,
        PF,
        PV,
        ST,
        RC,
        PC,
        TI,
        QA,
        RE,
        RA,
        RF,
        RW,
        HS,
        LU,
        PS,
        VV,
        SH,
        TP,
        SB,
        SG,
        SE,
        SA,
        LF,
        LO,
        BS,
        SM,
        GS,
        TE,
        CY,
        SU,
        ZC,
        SV,
        SW,
        TJ,
        TZ,
        TO,
        TK,
        TG,
        TQ,
        TM,
        TD,
        TF,
        TU,
        TY,
        UR,
        TR,
        TV,
        UG,
        UK,
        TC,
        US,
        UZ,
        HN,
        VY,
        RV,
        WL,
        WF,
        WB,
        RS,
        WS,
        RY,
        YG,
        AG,
        BJ,
        CE,
        CI,
        CL,
        CH,
        CU,
        DO,
        GU,
        GR,
        HL,
        JL,
        DF,
        MC,
        MR,
        NA,
        NL,
        OA,
        PB,
        QU,
        QR,
        SL,
        SI,
        SO,
        TB,
        TA,
        TL,
        VC,
        YU,
        ZA,
        AB,
        BC,
        MB,
        NT,
        PE,
        SN,
        YT,
        BK,
        CZ,
        CG,
        GM,
        HO,
        JR,
        JI,
        KI,
        MK,
        MH,
        MW,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void createAttachmentCompletedEventHandler(object sender, createAttachmentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void createCompletedEventHandler(object sender, createCompletedEventArgs e);
}

#pragma warning restore 1591
