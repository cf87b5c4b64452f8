namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumPropertyDamageType {
        
        [System.Xml.Serialization.XmlEnumAttribute("State Property")]
        StateProperty,
        
        [System.Xml.Serialization.XmlEnumAttribute("City or Town Property")]
        CityorTownProperty,
        
        [System.Xml.Serialization.XmlEnumAttribute("Private Property")]
        PrivateProperty,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumPoliceDeptCode {
        
        [System.Xml.Serialization.XmlEnumAttribute("001")]
        Item001,
        
        [System.Xml.Serialization.XmlEnumAttribute("002")]
        Item002,
        
        [System.Xml.Serialization.XmlEnumAttribute("004")]
        Item004,
        
        [System.Xml.Serialization.XmlEnumAttribute("006")]
        Item006,
        
        [System.Xml.Serialization.XmlEnumAttribute("008")]
        Item008,
        
        [System.Xml.Serialization.XmlEnumAttribute("010")]
        Item010,
        
        [System.Xml.Serialization.XmlEnumAttribute("012")]
        Item012,
        
        [System.Xml.Serialization.XmlEnumAttribute("014")]
        Item014,
        
        [System.Xml.Serialization.XmlEnumAttribute("016")]
        Item016,
        
        [System.Xml.Serialization.XmlEnumAttribute("018")]
        Item018,
        
        [System.Xml.Serialization.XmlEnumAttribute("020")]
        Item020,
        
        [System.Xml.Serialization.XmlEnumAttribute("022")]
        Item022,
        
        [System.Xml.Serialization.XmlEnumAttribute("024")]
        Item024,
        
        [System.Xml.Serialization.XmlEnumAttribute("026")]
        Item026,
        
        [System.Xml.Serialization.XmlEnumAttribute("028")]
        Item028,
        
        [System.Xml.Serialization.XmlEnumAttribute("030")]
        Item030,
        
        [System.Xml.Serialization.XmlEnumAttribute("100")]
        Item100,
        
        [System.Xml.Serialization.XmlEnumAttribute("102")]
        Item102,
        
        [System.Xml.Serialization.XmlEnumAttribute("104")]
        Item104,
        
        [System.Xml.Serialization.XmlEnumAttribute("106")]
        Item106,
        
        [System.Xml.Serialization.XmlEnumAttribute("108")]
        Item108,
        
        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,
        
        [System.Xml.Serialization.XmlEnumAttribute("112")]
        Item112,
        
        [System.Xml.Serialization.XmlEnumAttribute("114")]
        Item114,
        
        [System.Xml.Serialization.XmlEnumAttribute("116")]
        Item116,
        
        [System.Xml.Serialization.XmlEnumAttribute("118")]
        Item118,
        
        [System.Xml.Serialization.XmlEnumAttribute("120")]
        Item120,
        
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,
        
        [System.Xml.Serialization.XmlEnumAttribute("200")]
        Item200,
        
        [System.Xml.Serialization.XmlEnumAttribute("202")]
        Item202,
        
        [System.Xml.Serialization.XmlEnumAttribute("204")]
        Item204,
        
        [System.Xml.Serialization.XmlEnumAttribute("206")]
        Item206,
        
        [System.Xml.Serialization.XmlEnumAttribute("208")]
        Item208,
        
        [System.Xml.Serialization.XmlEnumAttribute("210")]
        Item210,
        
        [System.Xml.Serialization.XmlEnumAttribute("212")]
        Item212,
        
        [System.Xml.Serialization.XmlEnumAttribute("214")]
        Item214,
        
        [System.Xml.Serialization.XmlEnumAttribute("216")]
        Item216,
        
        [System.Xml.Serialization.XmlEnumAttribute("218")]
        Item218,
        
        [System.Xml.Serialization.XmlEnumAttribute("220")]
        Item220,
        
        [System.Xml.Serialization.XmlEnumAttribute("222")]
        Item222,
        
        [System.Xml.Serialization.XmlEnumAttribute("224")]
        Item224,
        
        [System.Xml.Serialization.XmlEnumAttribute("226")]
        Item226,
        
        [System.Xml.Serialization.XmlEnumAttribute("228")]
        Item228,
        
        [System.Xml.Serialization.XmlEnumAttribute("230")]
        Item230,
        
        [System.Xml.Serialization.XmlEnumAttribute("232")]
        Item232,
        
        [System.Xml.Serialization.XmlEnumAttribute("234")]
        Item234,
        
        [System.Xml.Serialization.XmlEnumAttribute("236")]
        Item236,
        
        [System.Xml.Serialization.XmlEnumAttribute("300")]
        Item300,
        
        [System.Xml.Serialization.XmlEnumAttribute("302")]
        Item302,
        
        [System.Xml.Serialization.XmlEnumAttribute("304")]
        Item304,
        
        [System.Xml.Serialization.XmlEnumAttribute("306")]
        Item306,
        
        [System.Xml.Serialization.XmlEnumAttribute("308")]
        Item308,
        
        [System.Xml.Serialization.XmlEnumAttribute("310")]
        Item310,
        
        [System.Xml.Serialization.XmlEnumAttribute("312")]
        Item312,
        
        [System.Xml.Serialization.XmlEnumAttribute("314")]
        Item314,
        
        [System.Xml.Serialization.XmlEnumAttribute("316")]
        Item316,
        
        [System.Xml.Serialization.XmlEnumAttribute("318")]
        Item318,
        
        [System.Xml.Serialization.XmlEnumAttribute("320")]
        Item320,
        
        [System.Xml.Serialization.XmlEnumAttribute("322")]
        Item322,
        
        [System.Xml.Serialization.XmlEnumAttribute("324")]
        Item324,
        
        [System.Xml.Serialization.XmlEnumAttribute("326")]
        Item326,
        
        [System.Xml.Serialization.XmlEnumAttribute("328")]
        Item328,
        
        [System.Xml.Serialization.XmlEnumAttribute("330")]
        Item330,
        
        [System.Xml.Serialization.XmlEnumAttribute("332")]
        Item332,
        
        [System.Xml.Serialization.XmlEnumAttribute("334")]
        Item334,
        
        [System.Xml.Serialization.XmlEnumAttribute("336")]
        Item336,
        
        [System.Xml.Serialization.XmlEnumAttribute("338")]
        Item338,
        
        [System.Xml.Serialization.XmlEnumAttribute("340")]
        Item340,
        
        [System.Xml.Serialization.XmlEnumAttribute("342")]
        Item342,
        
        [System.Xml.Serialization.XmlEnumAttribute("344")]
        Item344,
        
        [System.Xml.Serialization.XmlEnumAttribute("346")]
        Item346,
        
        [System.Xml.Serialization.XmlEnumAttribute("348")]
        Item348,
        
        [System.Xml.Serialization.XmlEnumAttribute("400")]
        Item400,
        
        [System.Xml.Serialization.XmlEnumAttribute("402")]
        Item402,
        
        [System.Xml.Serialization.XmlEnumAttribute("404")]
        Item404,
        
        [System.Xml.Serialization.XmlEnumAttribute("406")]
        Item406,
        
        [System.Xml.Serialization.XmlEnumAttribute("408")]
        Item408,
        
        [System.Xml.Serialization.XmlEnumAttribute("410")]
        Item410,
        
        [System.Xml.Serialization.XmlEnumAttribute("412")]
        Item412,
        
        [System.Xml.Serialization.XmlEnumAttribute("414")]
        Item414,
        
        [System.Xml.Serialization.XmlEnumAttribute("416")]
        Item416,
        
        [System.Xml.Serialization.XmlEnumAttribute("418")]
        Item418,
        
        [System.Xml.Serialization.XmlEnumAttribute("420")]
        Item420,
        
        [System.Xml.Serialization.XmlEnumAttribute("422")]
        Item422,
        
        [System.Xml.Serialization.XmlEnumAttribute("424")]
        Item424,
        
        [System.Xml.Serialization.XmlEnumAttribute("426")]
        Item426,
        
        [System.Xml.Serialization.XmlEnumAttribute("428")]
        Item428,
        
        [System.Xml.Serialization.XmlEnumAttribute("430")]
        Item430,
        
        [System.Xml.Serialization.XmlEnumAttribute("432")]
        Item432,
        
        [System.Xml.Serialization.XmlEnumAttribute("434")]
        Item434,
        
        [System.Xml.Serialization.XmlEnumAttribute("436")]
        Item436,
        
        [System.Xml.Serialization.XmlEnumAttribute("438")]
        Item438,
        
        [System.Xml.Serialization.XmlEnumAttribute("440")]
        Item440,
        
        [System.Xml.Serialization.XmlEnumAttribute("442")]
        Item442,
        
        [System.Xml.Serialization.XmlEnumAttribute("444")]
        Item444,
        
        [System.Xml.Serialization.XmlEnumAttribute("446")]
        Item446,
        
        [System.Xml.Serialization.XmlEnumAttribute("448")]
        Item448,
        
        [System.Xml.Serialization.XmlEnumAttribute("450")]
        Item450,
        
        [System.Xml.Serialization.XmlEnumAttribute("452")]
        Item452,
        
        [System.Xml.Serialization.XmlEnumAttribute("454")]
        Item454,
        
        [System.Xml.Serialization.XmlEnumAttribute("456")]
        Item456,
        
        [System.Xml.Serialization.XmlEnumAttribute("458")]
        Item458,
        
        [System.Xml.Serialization.XmlEnumAttribute("460")]
        Item460,
        
        [System.Xml.Serialization.XmlEnumAttribute("462")]
        Item462,
        
        [System.Xml.Serialization.XmlEnumAttribute("464")]
        Item464,
        
        [System.Xml.Serialization.XmlEnumAttribute("468")]
        Item468,
        
        [System.Xml.Serialization.XmlEnumAttribute("470")]
        Item470,
        
        [System.Xml.Serialization.XmlEnumAttribute("500")]
        Item500,
        
        [System.Xml.Serialization.XmlEnumAttribute("502")]
        Item502,
        
        [System.Xml.Serialization.XmlEnumAttribute("504")]
        Item504,
        
        [System.Xml.Serialization.XmlEnumAttribute("506")]
        Item506,
        
        [System.Xml.Serialization.XmlEnumAttribute("508")]
        Item508,
        
        [System.Xml.Serialization.XmlEnumAttribute("510")]
        Item510,
        
        [System.Xml.Serialization.XmlEnumAttribute("512")]
        Item512,
        
        [System.Xml.Serialization.XmlEnumAttribute("514")]
        Item514,
        
        [System.Xml.Serialization.XmlEnumAttribute("516")]
        Item516,
        
        [System.Xml.Serialization.XmlEnumAttribute("518")]
        Item518,
        
        [System.Xml.Serialization.XmlEnumAttribute("520")]
        Item520,
        
        [System.Xml.Serialization.XmlEnumAttribute("522")]
        Item522,
        
        [System.Xml.Serialization.XmlEnumAttribute("524")]
        Item524,
        
        [System.Xml.Serialization.XmlEnumAttribute("526")]
        Item526,
        
        [System.Xml.Serialization.XmlEnumAttribute("528")]
        Item528,
        
        [System.Xml.Serialization.XmlEnumAttribute("530")]
        Item530,
        
        [System.Xml.Serialization.XmlEnumAttribute("532")]
        Item532,
        
        [System.Xml.Serialization.XmlEnumAttribute("534")]
        Item534,
        
        [System.Xml.Serialization.XmlEnumAttribute("536")]
        Item536,
        
        [System.Xml.Serialization.XmlEnumAttribute("538")]
        Item538,
        
        [System.Xml.Serialization.XmlEnumAttribute("540")]
        Item540,
        
        [System.Xml.Serialization.XmlEnumAttribute("542")]
        Item542,
        
        [System.Xml.Serialization.XmlEnumAttribute("544")]
        Item544,
        
        [System.Xml.Serialization.XmlEnumAttribute("546")]
        Item546,
        
        [System.Xml.Serialization.XmlEnumAttribute("548")]
        Item548,
        
        [System.Xml.Serialization.XmlEnumAttribute("550")]
        Item550,
        
        [System.Xml.Serialization.XmlEnumAttribute("552")]
        Item552,
        
        [System.Xml.Serialization.XmlEnumAttribute("554")]
        Item554,
        
        [System.Xml.Serialization.XmlEnumAttribute("556")]
        Item556,
        
        [System.Xml.Serialization.XmlEnumAttribute("558")]
        Item558,
        
        [System.Xml.Serialization.XmlEnumAttribute("560")]
        Item560,
        
        [System.Xml.Serialization.XmlEnumAttribute("562")]
        Item562,
        
        [System.Xml.Serialization.XmlEnumAttribute("564")]
        Item564,
        
        [System.Xml.Serialization.XmlEnumAttribute("566")]
        Item566,
        
        [System.Xml.Serialization.XmlEnumAttribute("568")]
        Item568,
        
        [System.Xml.Serialization.XmlEnumAttribute("570")]
        Item570,
        
        [System.Xml.Serialization.XmlEnumAttribute("572")]
        Item572,
        
        [System.Xml.Serialization.XmlEnumAttribute("574")]
        Item574,
        
        [System.Xml.Serialization.XmlEnumAttribute("576")]
        Item576,
        
        [System.Xml.Serialization.XmlEnumAttribute("578")]
        Item578,
        
        [System.Xml.Serialization.XmlEnumAttribute("580")]
        Item580,
        
        [System.Xml.Serialization.XmlEnumAttribute("600")]
        Item600,
        
        [System.Xml.Serialization.XmlEnumAttribute("602")]
        Item602,
        
        [System.Xml.Serialization.XmlEnumAttribute("604")]
        Item604,
        
        [System.Xml.Serialization.XmlEnumAttribute("606")]
        Item606,
        
        [System.Xml.Serialization.XmlEnumAttribute("608")]
        Item608,
        
        [System.Xml.Serialization.XmlEnumAttribute("610")]
        Item610,
        
        [System.Xml.Serialization.XmlEnumAttribute("612")]
        Item612,
        
        [System.Xml.Serialization.XmlEnumAttribute("614")]
        Item614,
        
        [System.Xml.Serialization.XmlEnumAttribute("616")]
        Item616,
        
        [System.Xml.Serialization.XmlEnumAttribute("618")]
        Item618,
        
        [System.Xml.Serialization.XmlEnumAttribute("620")]
        Item620,
        
        [System.Xml.Serialization.XmlEnumAttribute("622")]
        Item622,
        
        [System.Xml.Serialization.XmlEnumAttribute("624")]
        Item624,
        
        [System.Xml.Serialization.XmlEnumAttribute("626")]
        Item626,
        
        [System.Xml.Serialization.XmlEnumAttribute("628")]
        Item628,
        
        [System.Xml.Serialization.XmlEnumAttribute("630")]
        Item630,
        
        [System.Xml.Serialization.XmlEnumAttribute("632")]
        Item632,
        
        [System.Xml.Serialization.XmlEnumAttribute("634")]
        Item634,
        
        [System.Xml.Serialization.XmlEnumAttribute("638")]
        Item638,
        
        [System.Xml.Serialization.XmlEnumAttribute("640")]
        Item640,
        
        [System.Xml.Serialization.XmlEnumAttribute("642")]
        Item642,
        
        [System.Xml.Serialization.XmlEnumAttribute("644")]
        Item644,
        
        [System.Xml.Serialization.XmlEnumAttribute("646")]
        Item646,
        
        [System.Xml.Serialization.XmlEnumAttribute("648")]
        Item648,
        
        [System.Xml.Serialization.XmlEnumAttribute("650")]
        Item650,
        
        [System.Xml.Serialization.XmlEnumAttribute("652")]
        Item652,
        
        [System.Xml.Serialization.XmlEnumAttribute("654")]
        Item654,
        
        [System.Xml.Serialization.XmlEnumAttribute("656")]
        Item656,
        
        [System.Xml.Serialization.XmlEnumAttribute("658")]
        Item658,
        
        [System.Xml.Serialization.XmlEnumAttribute("660")]
        Item660,
        
        [System.Xml.Serialization.XmlEnumAttribute("662")]
        Item662,
        
        [System.Xml.Serialization.XmlEnumAttribute("664")]
        Item664,
        
        [System.Xml.Serialization.XmlEnumAttribute("700")]
        Item700,
        
        [System.Xml.Serialization.XmlEnumAttribute("702")]
        Item702,
        
        [System.Xml.Serialization.XmlEnumAttribute("704")]
        Item704,
        
        [System.Xml.Serialization.XmlEnumAttribute("706")]
        Item706,
        
        [System.Xml.Serialization.XmlEnumAttribute("708")]
        Item708,
        
        [System.Xml.Serialization.XmlEnumAttribute("710")]
        Item710,
        
        [System.Xml.Serialization.XmlEnumAttribute("712")]
        Item712,
        
        [System.Xml.Serialization.XmlEnumAttribute("714")]
        Item714,
        
        [System.Xml.Serialization.XmlEnumAttribute("716")]
        Item716,
        
        [System.Xml.Serialization.XmlEnumAttribute("718")]
        Item718,
        
        [System.Xml.Serialization.XmlEnumAttribute("720")]
        Item720,
        
        [System.Xml.Serialization.XmlEnumAttribute("722")]
        Item722,
        
        [System.Xml.Serialization.XmlEnumAttribute("724")]
        Item724,
        
        [System.Xml.Serialization.XmlEnumAttribute("726")]
        Item726,
        
        [System.Xml.Serialization.XmlEnumAttribute("728")]
        Item728,
        
        [System.Xml.Serialization.XmlEnumAttribute("730")]
        Item730,
        
        [System.Xml.Serialization.XmlEnumAttribute("732")]
        Item732,
        
        [System.Xml.Serialization.XmlEnumAttribute("734")]
        Item734,
        
        [System.Xml.Serialization.XmlEnumAttribute("736")]
        Item736,
        
        [System.Xml.Serialization.XmlEnumAttribute("738")]
        Item738,
        
        [System.Xml.Serialization.XmlEnumAttribute("740")]
        Item740,
        
        [System.Xml.Serialization.XmlEnumAttribute("742")]
        Item742,
        
        [System.Xml.Serialization.XmlEnumAttribute("744")]
        Item744,
        
        [System.Xml.Serialization.XmlEnumAttribute("746")]
        Item746,
        
        [System.Xml.Serialization.XmlEnumAttribute("748")]
        Item748,
        
        [System.Xml.Serialization.XmlEnumAttribute("750")]
        Item750,
        
        [System.Xml.Serialization.XmlEnumAttribute("752")]
        Item752,
        
        [System.Xml.Serialization.XmlEnumAttribute("756")]
        Item756,
        
        [System.Xml.Serialization.XmlEnumAttribute("800")]
        Item800,
        
        [System.Xml.Serialization.XmlEnumAttribute("802")]
        Item802,
        
        [System.Xml.Serialization.XmlEnumAttribute("804")]
        Item804,
        
        [System.Xml.Serialization.XmlEnumAttribute("806")]
        Item806,
        
        [System.Xml.Serialization.XmlEnumAttribute("808")]
        Item808,
        
        [System.Xml.Serialization.XmlEnumAttribute("810")]
        Item810,
        
        [System.Xml.Serialization.XmlEnumAttribute("812")]
        Item812,
        
        [System.Xml.Serialization.XmlEnumAttribute("814")]
        Item814,
        
        [System.Xml.Serialization.XmlEnumAttribute("816")]
        Item816,
        
        [System.Xml.Serialization.XmlEnumAttribute("818")]
        Item818,
        
        [System.Xml.Serialization.XmlEnumAttribute("820")]
        Item820,
        
        [System.Xml.Serialization.XmlEnumAttribute("822")]
        Item822,
        
        [System.Xml.Serialization.XmlEnumAttribute("824")]
        Item824,
        
        [System.Xml.Serialization.XmlEnumAttribute("826")]
        Item826,
        
        [System.Xml.Serialization.XmlEnumAttribute("828")]
        Item828,
        
        [System.Xml.Serialization.XmlEnumAttribute("830")]
        Item830,
        
        [System.Xml.Serialization.XmlEnumAttribute("832")]
        Item832,
        
        [System.Xml.Serialization.XmlEnumAttribute("834")]
        Item834,
        
        [System.Xml.Serialization.XmlEnumAttribute("836")]
        Item836,
        
        [System.Xml.Serialization.XmlEnumAttribute("838")]
        Item838,
        
        [System.Xml.Serialization.XmlEnumAttribute("840")]
        Item840,
        
        [System.Xml.Serialization.XmlEnumAttribute("842")]
        Item842,
        
        [System.Xml.Serialization.XmlEnumAttribute("844")]
        Item844,
        
        [System.Xml.Serialization.XmlEnumAttribute("846")]
        Item846,
        
        [System.Xml.Serialization.XmlEnumAttribute("848")]
        Item848,
        
        [System.Xml.Serialization.XmlEnumAttribute("850")]
        Item850,
        
        [System.Xml.Serialization.XmlEnumAttribute("852")]
        Item852,
        
        [System.Xml.Serialization.XmlEnumAttribute("854")]
        Item854,
        
        [System.Xml.Serialization.XmlEnumAttribute("856")]
        Item856,
        
        [System.Xml.Serialization.XmlEnumAttribute("858")]
        Item858,
        
        [System.Xml.Serialization.XmlEnumAttribute("860")]
        Item860,
        
        [System.Xml.Serialization.XmlEnumAttribute("862")]
        Item862,
        
        [System.Xml.Serialization.XmlEnumAttribute("864")]
        Item864,
        
        [System.Xml.Serialization.XmlEnumAttribute("866")]
        Item866,
        
        [System.Xml.Serialization.XmlEnumAttribute("868")]
        Item868,
        
        [System.Xml.Serialization.XmlEnumAttribute("870")]
        Item870,
        
        [System.Xml.Serialization.XmlEnumAttribute("872")]
        Item872,
        
        [System.Xml.Serialization.XmlEnumAttribute("874")]
        Item874,
        
        [System.Xml.Serialization.XmlEnumAttribute("880")]
        Item880,
        
        [System.Xml.Serialization.XmlEnumAttribute("881")]
        Item881,
        
        [System.Xml.Serialization.XmlEnumAttribute("882")]
        Item882,
        
        [System.Xml.Serialization.XmlEnumAttribute("883")]
        Item883,
        
        [System.Xml.Serialization.XmlEnumAttribute("884")]
        Item884,
        
        [System.Xml.Serialization.XmlEnumAttribute("885")]
        Item885,
        
        [System.Xml.Serialization.XmlEnumAttribute("886")]
        Item886,
        
        [System.Xml.Serialization.XmlEnumAttribute("887")]
        Item887,
        
        [System.Xml.Serialization.XmlEnumAttribute("898")]
        Item898,
        
        [System.Xml.Serialization.XmlEnumAttribute("900")]
        Item900,
        
        [System.Xml.Serialization.XmlEnumAttribute("902")]
        Item902,
        
        [System.Xml.Serialization.XmlEnumAttribute("904")]
        Item904,
        
        [System.Xml.Serialization.XmlEnumAttribute("906")]
        Item906,
        
        [System.Xml.Serialization.XmlEnumAttribute("908")]
        Item908,
        
        [System.Xml.Serialization.XmlEnumAttribute("910")]
        Item910,
        
        [System.Xml.Serialization.XmlEnumAttribute("912")]
        Item912,
        
        [System.Xml.Serialization.XmlEnumAttribute("914")]
        Item914,
        
        [System.Xml.Serialization.XmlEnumAttribute("916")]
        Item916,
        
        [System.Xml.Serialization.XmlEnumAttribute("918")]
        Item918,
        
        [System.Xml.Serialization.XmlEnumAttribute("920")]
        Item920,
        
        [System.Xml.Serialization.XmlEnumAttribute("922")]
        Item922,
        
        [System.Xml.Serialization.XmlEnumAttribute("924")]
        Item924,
        
        [System.Xml.Serialization.XmlEnumAttribute("926")]
        Item926,
        
        [System.Xml.Serialization.XmlEnumAttribute("999")]
        Item999,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nh.gov/rms/1.0")]
    public enum enumStateCode {
        AB,
        AE,
        AG,
        AK,
        AL,
        AP,
        AR,
        AS,
        AZ,
        BA,
        BC,
        BJ,
        CA,
        CH,
        CI,
        CL,
        CM,
        CO,
        CT,
        CU,
        DC,
        DE,
        DF,
        DO,
        FL,
        FM,
        GA,
        GR,
        GT,
        GV,
        GX,
        HI,
        HL,
        IA,
        ID,
        IL,
        IN,
        JL,
        KS,
        KY,
        LA,
        MA,
        MB,
        MC,
        MD,
        ME,
        MH,
        MI,
        MN,
        MO,
        MP,
        MR,
        MS,
        MT,
        MX,
        NA,
        NB,
        NC,
        ND,
        NE,
        NF,
        NH,
        NJ,
        NL,
        NM,
        NS,
        NT,
        NU,
        NV,
        NY,
        OA,
        OH,
        OK,
        ON,
        OR,
        PA,
        PB,
        PE,
        PQ,
        PR,
        PZ,
        QC,
        QR,
        QU,
        RI,
        SC,
        SD,
        SI,
        SK,
        SL,
        SO,
        TA,
        TB,
        TL,
        TN,
        TU,
        TX,
        UT,
        VA,
        VC,
        VI,
        VT,
        WA,
        WI,
        WK,
        WV,
        WY,
        YT,
        ZA,
    }
}
