#pragma warning disable 1591

namespace QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://niem.gov/niem/fbi/2.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum OFFCodeSimpleType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2204")]
        Item2204,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0102")]
        Item0102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1103")]
        Item1103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4904")]
        Item4904,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4005")]
        Item4005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2001")]
        Item2001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3916")]
        Item3916,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6409")]
        Item6409,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2510")]
        Item2510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4199")]
        Item4199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6404")]
        Item6404,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2502")]
        Item2502,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0912")]
        Item0912,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1212")]
        Item1212,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2703")]
        Item2703,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3911")]
        Item3911,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3540")]
        Item3540,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7399")]
        Item7399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5704")]
        Item5704,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2199")]
        Item2199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3617")]
        Item3617,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1601")]
        Item1601,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5499")]
        Item5499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4804")]
        Item4804,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5109")]
        Item5109,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7299")]
        Item7299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2311")]
        Item2311,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3803")]
        Item3803,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5503")]
        Item5503,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3606")]
        Item3606,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3920")]
        Item3920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5002")]
        Item5002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5217")]
        Item5217,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3543")]
        Item3543,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1106")]
        Item1106,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1304")]
        Item1304,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1020")]
        Item1020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3564")]
        Item3564,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6204")]
        Item6204,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5510")]
        Item5510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3581")]
        Item3581,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5399")]
        Item5399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4809")]
        Item4809,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4999")]
        Item4999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5802")]
        Item5802,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2313")]
        Item2313,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4007")]
        Item4007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3502")]
        Item3502,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3550")]
        Item3550,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5207")]
        Item5207,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1007")]
        Item1007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1111")]
        Item1111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2305")]
        Item2305,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1206")]
        Item1206,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5521")]
        Item5521,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4104")]
        Item4104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5102")]
        Item5102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5705")]
        Item5705,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1312")]
        Item1312,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5402")]
        Item5402,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3899")]
        Item3899,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3570")]
        Item3570,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1702")]
        Item1702,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1021")]
        Item1021,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1122")]
        Item1122,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5213")]
        Item5213,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7199")]
        Item7199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4810")]
        Item4810,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5304")]
        Item5304,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5009")]
        Item5009,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3618")]
        Item3618,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5202")]
        Item5202,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1117")]
        Item1117,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2607")]
        Item2607,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0903")]
        Item0903,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1307")]
        Item1307,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5307")]
        Item5307,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5309")]
        Item5309,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4902")]
        Item4902,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2505")]
        Item2505,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5699")]
        Item5699,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3610")]
        Item3610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6099")]
        Item6099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5104")]
        Item5104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0106")]
        Item0106,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3601")]
        Item3601,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1009")]
        Item1009,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1303")]
        Item1303,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2203")]
        Item2203,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6203")]
        Item6203,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6101")]
        Item6101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1310")]
        Item1310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5706")]
        Item5706,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2102")]
        Item2102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3905")]
        Item3905,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3503")]
        Item3503,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5214")]
        Item5214,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6407")]
        Item6407,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2899")]
        Item2899,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2315")]
        Item2315,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1112")]
        Item1112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2407")]
        Item2407,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0901")]
        Item0901,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3706")]
        Item3706,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4004")]
        Item4004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1204")]
        Item1204,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1404")]
        Item1404,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4006")]
        Item4006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3583")]
        Item3583,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0199")]
        Item0199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3804")]
        Item3804,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5014")]
        Item5014,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1110")]
        Item1110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1315")]
        Item1315,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5212")]
        Item5212,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5299")]
        Item5299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2904")]
        Item2904,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0913")]
        Item0913,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3611")]
        Item3611,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3805")]
        Item3805,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5899")]
        Item5899,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3702")]
        Item3702,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2504")]
        Item2504,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0105")]
        Item0105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4899")]
        Item4899,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5999")]
        Item5999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5303")]
        Item5303,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2704")]
        Item2704,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3999")]
        Item3999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2401")]
        Item2401,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0911")]
        Item0911,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2201")]
        Item2201,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5211")]
        Item5211,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4802")]
        Item4802,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5004")]
        Item5004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0906")]
        Item0906,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1011")]
        Item1011,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1201")]
        Item1201,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4103")]
        Item4103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3560")]
        Item3560,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1005")]
        Item1005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2803")]
        Item2803,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3513")]
        Item3513,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1109")]
        Item1109,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2314")]
        Item2314,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6406")]
        Item6406,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5015")]
        Item5015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3521")]
        Item3521,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2207")]
        Item2207,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2503")]
        Item2503,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2805")]
        Item2805,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1104")]
        Item1104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6408")]
        Item6408,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1114")]
        Item1114,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5522")]
        Item5522,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6201")]
        Item6201,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5401")]
        Item5401,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2409")]
        Item2409,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0301")]
        Item0301,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5305")]
        Item5305,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5703")]
        Item5703,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1004")]
        Item1004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2509")]
        Item2509,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3561")]
        Item3561,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1211")]
        Item1211,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1208")]
        Item1208,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8101")]
        Item8101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3532")]
        Item3532,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5107")]
        Item5107,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1305")]
        Item1305,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1314")]
        Item1314,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5006")]
        Item5006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2007")]
        Item2007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5111")]
        Item5111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2608")]
        Item2608,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5113")]
        Item5113,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8001")]
        Item8001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5108")]
        Item5108,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0902")]
        Item0902,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2408")]
        Item2408,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5502")]
        Item5502,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2307")]
        Item2307,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2603")]
        Item2603,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2005")]
        Item2005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2601")]
        Item2601,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6300")]
        Item6300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3523")]
        Item3523,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5311")]
        Item5311,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2609")]
        Item2609,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5203")]
        Item5203,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0908")]
        Item0908,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2906")]
        Item2906,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2402")]
        Item2402,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3901")]
        Item3901,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4009")]
        Item4009,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3907")]
        Item3907,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2312")]
        Item2312,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3707")]
        Item3707,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3915")]
        Item3915,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6199")]
        Item6199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3616")]
        Item3616,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4901")]
        Item4901,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2901")]
        Item2901,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3607")]
        Item3607,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1123")]
        Item1123,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6402")]
        Item6402,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1402")]
        Item1402,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3622")]
        Item3622,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8003")]
        Item8003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1006")]
        Item1006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4101")]
        Item4101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5016")]
        Item5016,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2104")]
        Item2104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5707")]
        Item5707,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1118")]
        Item1118,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0904")]
        Item0904,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1316")]
        Item1316,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1210")]
        Item1210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4813")]
        Item4813,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5204")]
        Item5204,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1119")]
        Item1119,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7099")]
        Item7099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2299")]
        Item2299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5010")]
        Item5010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2801")]
        Item2801,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1116")]
        Item1116,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3504")]
        Item3504,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5799")]
        Item5799,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3582")]
        Item3582,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2202")]
        Item2202,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4002")]
        Item4002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0999")]
        Item0999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5216")]
        Item5216,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0905")]
        Item0905,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3704")]
        Item3704,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2308")]
        Item2308,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5210")]
        Item5210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6103")]
        Item6103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5801")]
        Item5801,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5112")]
        Item5112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2508")]
        Item2508,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2606")]
        Item2606,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6205")]
        Item6205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3902")]
        Item3902,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3615")]
        Item3615,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2804")]
        Item2804,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0201")]
        Item0201,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1099")]
        Item1099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5008")]
        Item5008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1311")]
        Item1311,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3699")]
        Item3699,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0302")]
        Item0302,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2701")]
        Item2701,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2599")]
        Item2599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1199")]
        Item1199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2699")]
        Item2699,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5199")]
        Item5199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0299")]
        Item0299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2103")]
        Item2103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3531")]
        Item3531,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3533")]
        Item3533,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4903")]
        Item4903,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2105")]
        Item2105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2411")]
        Item2411,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3614")]
        Item3614,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1198")]
        Item1198,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3608")]
        Item3608,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3910")]
        Item3910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4008")]
        Item4008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2410")]
        Item2410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2206")]
        Item2206,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1313")]
        Item1313,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2705")]
        Item2705,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5599")]
        Item5599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2099")]
        Item2099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4805")]
        Item4805,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3505")]
        Item3505,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1306")]
        Item1306,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2499")]
        Item2499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5501")]
        Item5501,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0104")]
        Item0104,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1115")]
        Item1115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5404")]
        Item5404,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1207")]
        Item1207,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3501")]
        Item3501,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3603")]
        Item3603,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2999")]
        Item2999,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2602")]
        Item2602,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3808")]
        Item3808,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5012")]
        Item5012,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2304")]
        Item2304,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4001")]
        Item4001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1602")]
        Item1602,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2604")]
        Item2604,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6401")]
        Item6401,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3799")]
        Item3799,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5511")]
        Item5511,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3908")]
        Item3908,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1701")]
        Item1701,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3562")]
        Item3562,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5301")]
        Item5301,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1120")]
        Item1120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2309")]
        Item2309,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3918")]
        Item3918,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2399")]
        Item2399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2009")]
        Item2009,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5209")]
        Item5209,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2003")]
        Item2003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3801")]
        Item3801,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3809")]
        Item3809,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3605")]
        Item3605,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2310")]
        Item2310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1001")]
        Item1001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0399")]
        Item0399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3802")]
        Item3802,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3807")]
        Item3807,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2406")]
        Item2406,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3542")]
        Item3542,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1010")]
        Item1010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2004")]
        Item2004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1105")]
        Item1105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2205")]
        Item2205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2405")]
        Item2405,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6410")]
        Item6410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2903")]
        Item2903,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4803")]
        Item4803,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3510")]
        Item3510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0907")]
        Item0907,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2589")]
        Item2589,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3580")]
        Item3580,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6499")]
        Item6499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5110")]
        Item5110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5106")]
        Item5106,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5512")]
        Item5512,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2905")]
        Item2905,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8004")]
        Item8004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1299")]
        Item1299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5708")]
        Item5708,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1399")]
        Item1399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1203")]
        Item1203,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5001")]
        Item5001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2511")]
        Item2511,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3703")]
        Item3703,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0910")]
        Item0910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4806")]
        Item4806,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3904")]
        Item3904,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1309")]
        Item1309,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5011")]
        Item5011,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5103")]
        Item5103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4807")]
        Item4807,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4811")]
        Item4811,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3621")]
        Item3621,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2008")]
        Item2008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5702")]
        Item5702,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5208")]
        Item5208,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6202")]
        Item6202,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1205")]
        Item1205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5005")]
        Item5005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3700")]
        Item3700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2301")]
        Item2301,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5803")]
        Item5803,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3520")]
        Item3520,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1308")]
        Item1308,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1202")]
        Item1202,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2404")]
        Item2404,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3571")]
        Item3571,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5403")]
        Item5403,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3912")]
        Item3912,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1108")]
        Item1108,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0103")]
        Item0103,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2507")]
        Item2507,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3913")]
        Item3913,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3604")]
        Item3604,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5206")]
        Item5206,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4099")]
        Item4099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2302")]
        Item2302,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5007")]
        Item5007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1209")]
        Item1209,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3701")]
        Item3701,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2802")]
        Item2802,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2403")]
        Item2403,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3530")]
        Item3530,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1301")]
        Item1301,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4801")]
        Item4801,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4808")]
        Item4808,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5205")]
        Item5205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5013")]
        Item5013,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3512")]
        Item3512,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2902")]
        Item2902,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2101")]
        Item2101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5101")]
        Item5101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6102")]
        Item6102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1302")]
        Item1302,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2702")]
        Item2702,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1102")]
        Item1102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5520")]
        Item5520,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2002")]
        Item2002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5306")]
        Item5306,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3705")]
        Item3705,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0101")]
        Item0101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8005")]
        Item8005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3609")]
        Item3609,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3921")]
        Item3921,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3806")]
        Item3806,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6403")]
        Item6403,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2501")]
        Item2501,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3573")]
        Item3573,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3914")]
        Item3914,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2506")]
        Item2506,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3511")]
        Item3511,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2799")]
        Item2799,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3811")]
        Item3811,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3919")]
        Item3919,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8100")]
        Item8100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2605")]
        Item2605,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0909")]
        Item0909,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1403")]
        Item1403,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1008")]
        Item1008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5099")]
        Item5099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5105")]
        Item5105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3619")]
        Item3619,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1121")]
        Item1121,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3613")]
        Item3613,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4102")]
        Item4102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2306")]
        Item2306,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3563")]
        Item3563,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1002")]
        Item1002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3810")]
        Item3810,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3522")]
        Item3522,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4812")]
        Item4812,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1499")]
        Item1499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1003")]
        Item1003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3812")]
        Item3812,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1401")]
        Item1401,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8102")]
        Item8102,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5201")]
        Item5201,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3909")]
        Item3909,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5003")]
        Item5003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6405")]
        Item6405,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5215")]
        Item5215,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5701")]
        Item5701,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3599")]
        Item3599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6299")]
        Item6299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2006")]
        Item2006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3620")]
        Item3620,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3541")]
        Item3541,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1107")]
        Item1107,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1101")]
        Item1101,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0303")]
        Item0303,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2316")]
        Item2316,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1113")]
        Item1113,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3572")]
        Item3572,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2303")]
        Item2303,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4003")]
        Item4003,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3612")]
        Item3612,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3602")]
        Item3602,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5302")]
        Item5302,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5310")]
        Item5310,
    }
}

#pragma warning restore 1591
