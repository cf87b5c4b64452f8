namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fips_6-4/2.0")]
    public enum USCountyCodeSimpleType {
        [System.Xml.Serialization.XmlEnumAttribute("179")]
        Item179,

        [System.Xml.Serialization.XmlEnumAttribute("245")]
        Item245,

        [System.Xml.Serialization.XmlEnumAttribute("219")]
        Item219,

        [System.Xml.Serialization.XmlEnumAttribute("228")]
        Item228,

        [System.Xml.Serialization.XmlEnumAttribute("131")]
        Item131,

        [System.Xml.Serialization.XmlEnumAttribute("214")]
        Item214,

        [System.Xml.Serialization.XmlEnumAttribute("169")]
        Item169,

        [System.Xml.Serialization.XmlEnumAttribute("280")]
        Item280,

        [System.Xml.Serialization.XmlEnumAttribute("013")]
        Item013,

        [System.Xml.Serialization.XmlEnumAttribute("371")]
        Item371,

        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,

        [System.Xml.Serialization.XmlEnumAttribute("159")]
        Item159,

        [System.Xml.Serialization.XmlEnumAttribute("479")]
        Item479,

        [System.Xml.Serialization.XmlEnumAttribute("383")]
        Item383,

        [System.Xml.Serialization.XmlEnumAttribute("277")]
        Item277,

        [System.Xml.Serialization.XmlEnumAttribute("079")]
        Item079,

        [System.Xml.Serialization.XmlEnumAttribute("005")]
        Item005,

        [System.Xml.Serialization.XmlEnumAttribute("000")]
        Item000,

        [System.Xml.Serialization.XmlEnumAttribute("035")]
        Item035,

        [System.Xml.Serialization.XmlEnumAttribute("067")]
        Item067,

        [System.Xml.Serialization.XmlEnumAttribute("683")]
        Item683,

        [System.Xml.Serialization.XmlEnumAttribute("420")]
        Item420,

        [System.Xml.Serialization.XmlEnumAttribute("229")]
        Item229,

        [System.Xml.Serialization.XmlEnumAttribute("167")]
        Item167,

        [System.Xml.Serialization.XmlEnumAttribute("343")]
        Item343,

        [System.Xml.Serialization.XmlEnumAttribute("473")]
        Item473,

        [System.Xml.Serialization.XmlEnumAttribute("497")]
        Item497,

        [System.Xml.Serialization.XmlEnumAttribute("119")]
        Item119,

        [System.Xml.Serialization.XmlEnumAttribute("780")]
        Item780,

        [System.Xml.Serialization.XmlEnumAttribute("463")]
        Item463,

        [System.Xml.Serialization.XmlEnumAttribute("389")]
        Item389,

        [System.Xml.Serialization.XmlEnumAttribute("341")]
        Item341,

        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,

        [System.Xml.Serialization.XmlEnumAttribute("017")]
        Item017,

        [System.Xml.Serialization.XmlEnumAttribute("063")]
        Item063,

        [System.Xml.Serialization.XmlEnumAttribute("205")]
        Item205,

        [System.Xml.Serialization.XmlEnumAttribute("331")]
        Item331,

        [System.Xml.Serialization.XmlEnumAttribute("430")]
        Item430,

        [System.Xml.Serialization.XmlEnumAttribute("233")]
        Item233,

        [System.Xml.Serialization.XmlEnumAttribute("037")]
        Item037,

        [System.Xml.Serialization.XmlEnumAttribute("351")]
        Item351,

        [System.Xml.Serialization.XmlEnumAttribute("327")]
        Item327,

        [System.Xml.Serialization.XmlEnumAttribute("060")]
        Item060,

        [System.Xml.Serialization.XmlEnumAttribute("311")]
        Item311,

        [System.Xml.Serialization.XmlEnumAttribute("180")]
        Item180,

        [System.Xml.Serialization.XmlEnumAttribute("193")]
        Item193,

        [System.Xml.Serialization.XmlEnumAttribute("515")]
        Item515,

        [System.Xml.Serialization.XmlEnumAttribute("630")]
        Item630,

        [System.Xml.Serialization.XmlEnumAttribute("055")]
        Item055,

        [System.Xml.Serialization.XmlEnumAttribute("175")]
        Item175,

        [System.Xml.Serialization.XmlEnumAttribute("090")]
        Item090,

        [System.Xml.Serialization.XmlEnumAttribute("361")]
        Item361,

        [System.Xml.Serialization.XmlEnumAttribute("640")]
        Item640,

        [System.Xml.Serialization.XmlEnumAttribute("770")]
        Item770,

        [System.Xml.Serialization.XmlEnumAttribute("195")]
        Item195,

        [System.Xml.Serialization.XmlEnumAttribute("297")]
        Item297,

        [System.Xml.Serialization.XmlEnumAttribute("367")]
        Item367,

        [System.Xml.Serialization.XmlEnumAttribute("065")]
        Item065,

        [System.Xml.Serialization.XmlEnumAttribute("291")]
        Item291,

        [System.Xml.Serialization.XmlEnumAttribute("051")]
        Item051,

        [System.Xml.Serialization.XmlEnumAttribute("335")]
        Item335,

        [System.Xml.Serialization.XmlEnumAttribute("012")]
        Item012,

        [System.Xml.Serialization.XmlEnumAttribute("415")]
        Item415,

        [System.Xml.Serialization.XmlEnumAttribute("453")]
        Item453,

        [System.Xml.Serialization.XmlEnumAttribute("307")]
        Item307,

        [System.Xml.Serialization.XmlEnumAttribute("241")]
        Item241,

        [System.Xml.Serialization.XmlEnumAttribute("150")]
        Item150,

        [System.Xml.Serialization.XmlEnumAttribute("310")]
        Item310,

        [System.Xml.Serialization.XmlEnumAttribute("036")]
        Item036,

        [System.Xml.Serialization.XmlEnumAttribute("250")]
        Item250,

        [System.Xml.Serialization.XmlEnumAttribute("190")]
        Item190,

        [System.Xml.Serialization.XmlEnumAttribute("023")]
        Item023,

        [System.Xml.Serialization.XmlEnumAttribute("117")]
        Item117,

        [System.Xml.Serialization.XmlEnumAttribute("333")]
        Item333,

        [System.Xml.Serialization.XmlEnumAttribute("111")]
        Item111,

        [System.Xml.Serialization.XmlEnumAttribute("263")]
        Item263,

        [System.Xml.Serialization.XmlEnumAttribute("520")]
        Item520,

        [System.Xml.Serialization.XmlEnumAttribute("455")]
        Item455,

        [System.Xml.Serialization.XmlEnumAttribute("011")]
        Item011,

        [System.Xml.Serialization.XmlEnumAttribute("413")]
        Item413,

        [System.Xml.Serialization.XmlEnumAttribute("040")]
        Item040,

        [System.Xml.Serialization.XmlEnumAttribute("171")]
        Item171,

        [System.Xml.Serialization.XmlEnumAttribute("447")]
        Item447,

        [System.Xml.Serialization.XmlEnumAttribute("031")]
        Item031,

        [System.Xml.Serialization.XmlEnumAttribute("300")]
        Item300,

        [System.Xml.Serialization.XmlEnumAttribute("377")]
        Item377,

        [System.Xml.Serialization.XmlEnumAttribute("283")]
        Item283,

        [System.Xml.Serialization.XmlEnumAttribute("505")]
        Item505,

        [System.Xml.Serialization.XmlEnumAttribute("010")]
        Item010,

        [System.Xml.Serialization.XmlEnumAttribute("437")]
        Item437,

        [System.Xml.Serialization.XmlEnumAttribute("410")]
        Item410,

        [System.Xml.Serialization.XmlEnumAttribute("281")]
        Item281,

        [System.Xml.Serialization.XmlEnumAttribute("409")]
        Item409,

        [System.Xml.Serialization.XmlEnumAttribute("127")]
        Item127,

        [System.Xml.Serialization.XmlEnumAttribute("451")]
        Item451,

        [System.Xml.Serialization.XmlEnumAttribute("157")]
        Item157,

        [System.Xml.Serialization.XmlEnumAttribute("830")]
        Item830,

        [System.Xml.Serialization.XmlEnumAttribute("261")]
        Item261,

        [System.Xml.Serialization.XmlEnumAttribute("097")]
        Item097,

        [System.Xml.Serialization.XmlEnumAttribute("087")]
        Item087,

        [System.Xml.Serialization.XmlEnumAttribute("207")]
        Item207,

        [System.Xml.Serialization.XmlEnumAttribute("730")]
        Item730,

        [System.Xml.Serialization.XmlEnumAttribute("369")]
        Item369,

        [System.Xml.Serialization.XmlEnumAttribute("363")]
        Item363,

        [System.Xml.Serialization.XmlEnumAttribute("303")]
        Item303,

        [System.Xml.Serialization.XmlEnumAttribute("399")]
        Item399,

        [System.Xml.Serialization.XmlEnumAttribute("170")]
        Item170,

        [System.Xml.Serialization.XmlEnumAttribute("224")]
        Item224,

        [System.Xml.Serialization.XmlEnumAttribute("820")]
        Item820,

        [System.Xml.Serialization.XmlEnumAttribute("259")]
        Item259,

        [System.Xml.Serialization.XmlEnumAttribute("680")]
        Item680,

        [System.Xml.Serialization.XmlEnumAttribute("373")]
        Item373,

        [System.Xml.Serialization.XmlEnumAttribute("419")]
        Item419,

        [System.Xml.Serialization.XmlEnumAttribute("441")]
        Item441,

        [System.Xml.Serialization.XmlEnumAttribute("349")]
        Item349,

        [System.Xml.Serialization.XmlEnumAttribute("137")]
        Item137,

        [System.Xml.Serialization.XmlEnumAttribute("445")]
        Item445,

        [System.Xml.Serialization.XmlEnumAttribute("143")]
        Item143,

        [System.Xml.Serialization.XmlEnumAttribute("107")]
        Item107,

        [System.Xml.Serialization.XmlEnumAttribute("273")]
        Item273,

        [System.Xml.Serialization.XmlEnumAttribute("375")]
        Item375,

        [System.Xml.Serialization.XmlEnumAttribute("147")]
        Item147,

        [System.Xml.Serialization.XmlEnumAttribute("540")]
        Item540,

        [System.Xml.Serialization.XmlEnumAttribute("467")]
        Item467,

        [System.Xml.Serialization.XmlEnumAttribute("253")]
        Item253,

        [System.Xml.Serialization.XmlEnumAttribute("347")]
        Item347,

        [System.Xml.Serialization.XmlEnumAttribute("323")]
        Item323,

        [System.Xml.Serialization.XmlEnumAttribute("203")]
        Item203,

        [System.Xml.Serialization.XmlEnumAttribute("385")]
        Item385,

        [System.Xml.Serialization.XmlEnumAttribute("337")]
        Item337,

        [System.Xml.Serialization.XmlEnumAttribute("139")]
        Item139,

        [System.Xml.Serialization.XmlEnumAttribute("227")]
        Item227,

        [System.Xml.Serialization.XmlEnumAttribute("160")]
        Item160,

        [System.Xml.Serialization.XmlEnumAttribute("004")]
        Item004,

        [System.Xml.Serialization.XmlEnumAttribute("069")]
        Item069,

        [System.Xml.Serialization.XmlEnumAttribute("211")]
        Item211,

        [System.Xml.Serialization.XmlEnumAttribute("365")]
        Item365,

        [System.Xml.Serialization.XmlEnumAttribute("089")]
        Item089,

        [System.Xml.Serialization.XmlEnumAttribute("041")]
        Item041,

        [System.Xml.Serialization.XmlEnumAttribute("221")]
        Item221,

        [System.Xml.Serialization.XmlEnumAttribute("650")]
        Item650,

        [System.Xml.Serialization.XmlEnumAttribute("020")]
        Item020,

        [System.Xml.Serialization.XmlEnumAttribute("600")]
        Item600,

        [System.Xml.Serialization.XmlEnumAttribute("269")]
        Item269,

        [System.Xml.Serialization.XmlEnumAttribute("199")]
        Item199,

        [System.Xml.Serialization.XmlEnumAttribute("503")]
        Item503,

        [System.Xml.Serialization.XmlEnumAttribute("401")]
        Item401,

        [System.Xml.Serialization.XmlEnumAttribute("315")]
        Item315,

        [System.Xml.Serialization.XmlEnumAttribute("345")]
        Item345,

        [System.Xml.Serialization.XmlEnumAttribute("200")]
        Item200,

        [System.Xml.Serialization.XmlEnumAttribute("469")]
        Item469,

        [System.Xml.Serialization.XmlEnumAttribute("050")]
        Item050,

        [System.Xml.Serialization.XmlEnumAttribute("275")]
        Item275,

        [System.Xml.Serialization.XmlEnumAttribute("317")]
        Item317,

        [System.Xml.Serialization.XmlEnumAttribute("499")]
        Item499,

        [System.Xml.Serialization.XmlEnumAttribute("271")]
        Item271,

        [System.Xml.Serialization.XmlEnumAttribute("493")]
        Item493,

        [System.Xml.Serialization.XmlEnumAttribute("289")]
        Item289,

        [System.Xml.Serialization.XmlEnumAttribute("070")]
        Item070,

        [System.Xml.Serialization.XmlEnumAttribute("151")]
        Item151,

        [System.Xml.Serialization.XmlEnumAttribute("740")]
        Item740,

        [System.Xml.Serialization.XmlEnumAttribute("222")]
        Item222,

        [System.Xml.Serialization.XmlEnumAttribute("267")]
        Item267,

        [System.Xml.Serialization.XmlEnumAttribute("007")]
        Item007,

        [System.Xml.Serialization.XmlEnumAttribute("290")]
        Item290,

        [System.Xml.Serialization.XmlEnumAttribute("149")]
        Item149,

        [System.Xml.Serialization.XmlEnumAttribute("735")]
        Item735,

        [System.Xml.Serialization.XmlEnumAttribute("028")]
        Item028,

        [System.Xml.Serialization.XmlEnumAttribute("481")]
        Item481,

        [System.Xml.Serialization.XmlEnumAttribute("690")]
        Item690,

        [System.Xml.Serialization.XmlEnumAttribute("053")]
        Item053,

        [System.Xml.Serialization.XmlEnumAttribute("257")]
        Item257,

        [System.Xml.Serialization.XmlEnumAttribute("340")]
        Item340,

        [System.Xml.Serialization.XmlEnumAttribute("145")]
        Item145,

        [System.Xml.Serialization.XmlEnumAttribute("226")]
        Item226,

        [System.Xml.Serialization.XmlEnumAttribute("760")]
        Item760,

        [System.Xml.Serialization.XmlEnumAttribute("191")]
        Item191,

        [System.Xml.Serialization.XmlEnumAttribute("237")]
        Item237,

        [System.Xml.Serialization.XmlEnumAttribute("390")]
        Item390,

        [System.Xml.Serialization.XmlEnumAttribute("218")]
        Item218,

        [System.Xml.Serialization.XmlEnumAttribute("265")]
        Item265,

        [System.Xml.Serialization.XmlEnumAttribute("620")]
        Item620,

        [System.Xml.Serialization.XmlEnumAttribute("320")]
        Item320,

        [System.Xml.Serialization.XmlEnumAttribute("095")]
        Item095,

        [System.Xml.Serialization.XmlEnumAttribute("077")]
        Item077,

        [System.Xml.Serialization.XmlEnumAttribute("395")]
        Item395,

        [System.Xml.Serialization.XmlEnumAttribute("840")]
        Item840,

        [System.Xml.Serialization.XmlEnumAttribute("019")]
        Item019,

        [System.Xml.Serialization.XmlEnumAttribute("443")]
        Item443,

        [System.Xml.Serialization.XmlEnumAttribute("247")]
        Item247,

        [System.Xml.Serialization.XmlEnumAttribute("100")]
        Item100,

        [System.Xml.Serialization.XmlEnumAttribute("197")]
        Item197,

        [System.Xml.Serialization.XmlEnumAttribute("595")]
        Item595,

        [System.Xml.Serialization.XmlEnumAttribute("071")]
        Item071,

        [System.Xml.Serialization.XmlEnumAttribute("027")]
        Item027,

        [System.Xml.Serialization.XmlEnumAttribute("220")]
        Item220,

        [System.Xml.Serialization.XmlEnumAttribute("405")]
        Item405,

        [System.Xml.Serialization.XmlEnumAttribute("103")]
        Item103,

        [System.Xml.Serialization.XmlEnumAttribute("163")]
        Item163,

        [System.Xml.Serialization.XmlEnumAttribute("483")]
        Item483,

        [System.Xml.Serialization.XmlEnumAttribute("353")]
        Item353,

        [System.Xml.Serialization.XmlEnumAttribute("091")]
        Item091,

        [System.Xml.Serialization.XmlEnumAttribute("043")]
        Item043,

        [System.Xml.Serialization.XmlEnumAttribute("285")]
        Item285,

        [System.Xml.Serialization.XmlEnumAttribute("101")]
        Item101,

        [System.Xml.Serialization.XmlEnumAttribute("177")]
        Item177,

        [System.Xml.Serialization.XmlEnumAttribute("185")]
        Item185,

        [System.Xml.Serialization.XmlEnumAttribute("381")]
        Item381,

        [System.Xml.Serialization.XmlEnumAttribute("461")]
        Item461,

        [System.Xml.Serialization.XmlEnumAttribute("141")]
        Item141,

        [System.Xml.Serialization.XmlEnumAttribute("030")]
        Item030,

        [System.Xml.Serialization.XmlEnumAttribute("105")]
        Item105,

        [System.Xml.Serialization.XmlEnumAttribute("039")]
        Item039,

        [System.Xml.Serialization.XmlEnumAttribute("485")]
        Item485,

        [System.Xml.Serialization.XmlEnumAttribute("061")]
        Item061,

        [System.Xml.Serialization.XmlEnumAttribute("305")]
        Item305,

        [System.Xml.Serialization.XmlEnumAttribute("006")]
        Item006,

        [System.Xml.Serialization.XmlEnumAttribute("231")]
        Item231,

        [System.Xml.Serialization.XmlEnumAttribute("133")]
        Item133,

        [System.Xml.Serialization.XmlEnumAttribute("120")]
        Item120,

        [System.Xml.Serialization.XmlEnumAttribute("510")]
        Item510,

        [System.Xml.Serialization.XmlEnumAttribute("325")]
        Item325,

        [System.Xml.Serialization.XmlEnumAttribute("255")]
        Item255,

        [System.Xml.Serialization.XmlEnumAttribute("181")]
        Item181,

        [System.Xml.Serialization.XmlEnumAttribute("047")]
        Item047,

        [System.Xml.Serialization.XmlEnumAttribute("155")]
        Item155,

        [System.Xml.Serialization.XmlEnumAttribute("360")]
        Item360,

        [System.Xml.Serialization.XmlEnumAttribute("183")]
        Item183,

        [System.Xml.Serialization.XmlEnumAttribute("115")]
        Item115,

        [System.Xml.Serialization.XmlEnumAttribute("109")]
        Item109,

        [System.Xml.Serialization.XmlEnumAttribute("550")]
        Item550,

        [System.Xml.Serialization.XmlEnumAttribute("435")]
        Item435,

        [System.Xml.Serialization.XmlEnumAttribute("223")]
        Item223,

        [System.Xml.Serialization.XmlEnumAttribute("450")]
        Item450,

        [System.Xml.Serialization.XmlEnumAttribute("433")]
        Item433,

        [System.Xml.Serialization.XmlEnumAttribute("417")]
        Item417,

        [System.Xml.Serialization.XmlEnumAttribute("810")]
        Item810,

        [System.Xml.Serialization.XmlEnumAttribute("370")]
        Item370,

        [System.Xml.Serialization.XmlEnumAttribute("295")]
        Item295,

        [System.Xml.Serialization.XmlEnumAttribute("009")]
        Item009,

        [System.Xml.Serialization.XmlEnumAttribute("002")]
        Item002,

        [System.Xml.Serialization.XmlEnumAttribute("054")]
        Item054,

        [System.Xml.Serialization.XmlEnumAttribute("301")]
        Item301,

        [System.Xml.Serialization.XmlEnumAttribute("080")]
        Item080,

        [System.Xml.Serialization.XmlEnumAttribute("501")]
        Item501,

        [System.Xml.Serialization.XmlEnumAttribute("695")]
        Item695,

        [System.Xml.Serialization.XmlEnumAttribute("439")]
        Item439,

        [System.Xml.Serialization.XmlEnumAttribute("427")]
        Item427,

        [System.Xml.Serialization.XmlEnumAttribute("321")]
        Item321,

        [System.Xml.Serialization.XmlEnumAttribute("475")]
        Item475,

        [System.Xml.Serialization.XmlEnumAttribute("130")]
        Item130,

        [System.Xml.Serialization.XmlEnumAttribute("590")]
        Item590,

        [System.Xml.Serialization.XmlEnumAttribute("212")]
        Item212,

        [System.Xml.Serialization.XmlEnumAttribute("775")]
        Item775,

        [System.Xml.Serialization.XmlEnumAttribute("025")]
        Item025,

        [System.Xml.Serialization.XmlEnumAttribute("495")]
        Item495,

        [System.Xml.Serialization.XmlEnumAttribute("029")]
        Item029,

        [System.Xml.Serialization.XmlEnumAttribute("213")]
        Item213,

        [System.Xml.Serialization.XmlEnumAttribute("125")]
        Item125,

        [System.Xml.Serialization.XmlEnumAttribute("293")]
        Item293,

        [System.Xml.Serialization.XmlEnumAttribute("560")]
        Item560,

        [System.Xml.Serialization.XmlEnumAttribute("015")]
        Item015,

        [System.Xml.Serialization.XmlEnumAttribute("471")]
        Item471,

        [System.Xml.Serialization.XmlEnumAttribute("425")]
        Item425,

        [System.Xml.Serialization.XmlEnumAttribute("217")]
        Item217,

        [System.Xml.Serialization.XmlEnumAttribute("710")]
        Item710,

        [System.Xml.Serialization.XmlEnumAttribute("240")]
        Item240,

        [System.Xml.Serialization.XmlEnumAttribute("357")]
        Item357,

        [System.Xml.Serialization.XmlEnumAttribute("400")]
        Item400,

        [System.Xml.Serialization.XmlEnumAttribute("075")]
        Item075,

        [System.Xml.Serialization.XmlEnumAttribute("045")]
        Item045,

        [System.Xml.Serialization.XmlEnumAttribute("429")]
        Item429,

        [System.Xml.Serialization.XmlEnumAttribute("057")]
        Item057,

        [System.Xml.Serialization.XmlEnumAttribute("313")]
        Item313,

        [System.Xml.Serialization.XmlEnumAttribute("121")]
        Item121,

        [System.Xml.Serialization.XmlEnumAttribute("750")]
        Item750,

        [System.Xml.Serialization.XmlEnumAttribute("685")]
        Item685,

        [System.Xml.Serialization.XmlEnumAttribute("449")]
        Item449,

        [System.Xml.Serialization.XmlEnumAttribute("187")]
        Item187,

        [System.Xml.Serialization.XmlEnumAttribute("165")]
        Item165,

        [System.Xml.Serialization.XmlEnumAttribute("330")]
        Item330,

        [System.Xml.Serialization.XmlEnumAttribute("507")]
        Item507,

        [System.Xml.Serialization.XmlEnumAttribute("491")]
        Item491,

        [System.Xml.Serialization.XmlEnumAttribute("081")]
        Item081,

        [System.Xml.Serialization.XmlEnumAttribute("720")]
        Item720,

        [System.Xml.Serialization.XmlEnumAttribute("243")]
        Item243,

        [System.Xml.Serialization.XmlEnumAttribute("489")]
        Item489,

        [System.Xml.Serialization.XmlEnumAttribute("359")]
        Item359,

        [System.Xml.Serialization.XmlEnumAttribute("329")]
        Item329,

        [System.Xml.Serialization.XmlEnumAttribute("319")]
        Item319,

        [System.Xml.Serialization.XmlEnumAttribute("189")]
        Item189,

        [System.Xml.Serialization.XmlEnumAttribute("239")]
        Item239,

        [System.Xml.Serialization.XmlEnumAttribute("249")]
        Item249,

        [System.Xml.Serialization.XmlEnumAttribute("465")]
        Item465,

        [System.Xml.Serialization.XmlEnumAttribute("530")]
        Item530,

        [System.Xml.Serialization.XmlEnumAttribute("251")]
        Item251,

        [System.Xml.Serialization.XmlEnumAttribute("660")]
        Item660,

        [System.Xml.Serialization.XmlEnumAttribute("570")]
        Item570,

        [System.Xml.Serialization.XmlEnumAttribute("387")]
        Item387,

        [System.Xml.Serialization.XmlEnumAttribute("379")]
        Item379,

        [System.Xml.Serialization.XmlEnumAttribute("790")]
        Item790,

        [System.Xml.Serialization.XmlEnumAttribute("135")]
        Item135,

        [System.Xml.Serialization.XmlEnumAttribute("083")]
        Item083,

        [System.Xml.Serialization.XmlEnumAttribute("339")]
        Item339,

        [System.Xml.Serialization.XmlEnumAttribute("225")]
        Item225,

        [System.Xml.Serialization.XmlEnumAttribute("270")]
        Item270,

        [System.Xml.Serialization.XmlEnumAttribute("457")]
        Item457,

        [System.Xml.Serialization.XmlEnumAttribute("021")]
        Item021,

        [System.Xml.Serialization.XmlEnumAttribute("140")]
        Item140,

        [System.Xml.Serialization.XmlEnumAttribute("049")]
        Item049,

        [System.Xml.Serialization.XmlEnumAttribute("209")]
        Item209,

        [System.Xml.Serialization.XmlEnumAttribute("670")]
        Item670,

        [System.Xml.Serialization.XmlEnumAttribute("003")]
        Item003,

        [System.Xml.Serialization.XmlEnumAttribute("459")]
        Item459,

        [System.Xml.Serialization.XmlEnumAttribute("610")]
        Item610,

        [System.Xml.Serialization.XmlEnumAttribute("393")]
        Item393,

        [System.Xml.Serialization.XmlEnumAttribute("099")]
        Item099,

        [System.Xml.Serialization.XmlEnumAttribute("188")]
        Item188,

        [System.Xml.Serialization.XmlEnumAttribute("678")]
        Item678,

        [System.Xml.Serialization.XmlEnumAttribute("580")]
        Item580,

        [System.Xml.Serialization.XmlEnumAttribute("085")]
        Item085,

        [System.Xml.Serialization.XmlEnumAttribute("411")]
        Item411,

        [System.Xml.Serialization.XmlEnumAttribute("059")]
        Item059,

        [System.Xml.Serialization.XmlEnumAttribute("403")]
        Item403,

        [System.Xml.Serialization.XmlEnumAttribute("161")]
        Item161,

        [System.Xml.Serialization.XmlEnumAttribute("309")]
        Item309,

        [System.Xml.Serialization.XmlEnumAttribute("299")]
        Item299,

        [System.Xml.Serialization.XmlEnumAttribute("129")]
        Item129,

        [System.Xml.Serialization.XmlEnumAttribute("173")]
        Item173,

        [System.Xml.Serialization.XmlEnumAttribute("201")]
        Item201,

        [System.Xml.Serialization.XmlEnumAttribute("287")]
        Item287,

        [System.Xml.Serialization.XmlEnumAttribute("423")]
        Item423,

        [System.Xml.Serialization.XmlEnumAttribute("113")]
        Item113,

        [System.Xml.Serialization.XmlEnumAttribute("215")]
        Item215,

        [System.Xml.Serialization.XmlEnumAttribute("700")]
        Item700,

        [System.Xml.Serialization.XmlEnumAttribute("001")]
        Item001,

        [System.Xml.Serialization.XmlEnumAttribute("407")]
        Item407,

        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,

        [System.Xml.Serialization.XmlEnumAttribute("350")]
        Item350,

        [System.Xml.Serialization.XmlEnumAttribute("093")]
        Item093,

        [System.Xml.Serialization.XmlEnumAttribute("073")]
        Item073,

        [System.Xml.Serialization.XmlEnumAttribute("153")]
        Item153,

        [System.Xml.Serialization.XmlEnumAttribute("487")]
        Item487,

        [System.Xml.Serialization.XmlEnumAttribute("800")]
        Item800,

        [System.Xml.Serialization.XmlEnumAttribute("391")]
        Item391,

        [System.Xml.Serialization.XmlEnumAttribute("078")]
        Item078,

        [System.Xml.Serialization.XmlEnumAttribute("421")]
        Item421,

        [System.Xml.Serialization.XmlEnumAttribute("397")]
        Item397,

        [System.Xml.Serialization.XmlEnumAttribute("033")]
        Item033,

        [System.Xml.Serialization.XmlEnumAttribute("380")]
        Item380,

        [System.Xml.Serialization.XmlEnumAttribute("355")]
        Item355,

        [System.Xml.Serialization.XmlEnumAttribute("477")]
        Item477,

        [System.Xml.Serialization.XmlEnumAttribute("235")]
        Item235,

        [System.Xml.Serialization.XmlEnumAttribute("279")]
        Item279,

        [System.Xml.Serialization.XmlEnumAttribute("431")]
        Item431,
    }
}
