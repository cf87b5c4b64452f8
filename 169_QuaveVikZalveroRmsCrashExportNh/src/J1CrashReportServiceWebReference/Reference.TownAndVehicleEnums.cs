#pragma warning disable 1591

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agency.example/rms/1.0")]
    public enum enumTownCode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019005")]
        Item019005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003005")]
        Item003005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009005")]
        Item009005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013005")]
        Item013005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005005")]
        Item005005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001005")]
        Item001005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011005")]
        Item011005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013010")]
        Item013010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011010")]
        Item011010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009010")]
        Item009010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015005")]
        Item015005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007005")]
        Item007005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015010")]
        Item015010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001010")]
        Item001010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017005")]
        Item017005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003010")]
        Item003010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009015")]
        Item009015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007010")]
        Item007010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007015")]
        Item007015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011015")]
        Item011015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001015")]
        Item001015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011020")]
        Item011020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009020")]
        Item009020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007020")]
        Item007020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009025")]
        Item009025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013015")]
        Item013015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013020")]
        Item013020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013025")]
        Item013025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015015")]
        Item015015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009030")]
        Item009030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009035")]
        Item009035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003015")]
        Item003015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011025")]
        Item011025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007025")]
        Item007025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009040")]
        Item009040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009045")]
        Item009045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015020")]
        Item015020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013030")]
        Item013030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007030")]
        Item007030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001020")]
        Item001020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007035")]
        Item007035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019010")]
        Item019010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003020")]
        Item003020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015025")]
        Item015025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005010")]
        Item005010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013035")]
        Item013035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019015")]
        Item019015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007040")]
        Item007040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007045")]
        Item007045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007050")]
        Item007050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013040")]
        Item013040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003025")]
        Item003025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019020")]
        Item019020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007055")]
        Item007055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019025")]
        Item019025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007060")]
        Item007060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007065")]
        Item007065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013045")]
        Item013045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015030")]
        Item015030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015035")]
        Item015035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011030")]
        Item011030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015040")]
        Item015040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007070")]
        Item007070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007075")]
        Item007075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009050")]
        Item009050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017010")]
        Item017010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005015")]
        Item005015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007080")]
        Item007080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013050")]
        Item013050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017015")]
        Item017015,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015045")]
        Item015045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009055")]
        Item009055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003030")]
        Item003030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003035")]
        Item003035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009060")]
        Item009060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009065")]
        Item009065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015050")]
        Item015050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013055")]
        Item013055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007085")]
        Item007085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007090")]
        Item007090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015055")]
        Item015055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017020")]
        Item017020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005020")]
        Item005020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011035")]
        Item011035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009070")]
        Item009070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013060")]
        Item013060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003040")]
        Item003040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015060")]
        Item015060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001025")]
        Item001025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001030")]
        Item001030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003837")]
        Item003837,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005025")]
        Item005025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011040")]
        Item011040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007095")]
        Item007095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019030")]
        Item019030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009075")]
        Item009075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019035")]
        Item019035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011045")]
        Item011045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015065")]
        Item015065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007100")]
        Item007100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011050")]
        Item011050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009080")]
        Item009080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007105")]
        Item007105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003045")]
        Item003045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015070")]
        Item015070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015075")]
        Item015075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015073")]
        Item015073,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011055")]
        Item011055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009085")]
        Item009085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005030")]
        Item005030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003050")]
        Item003050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009090")]
        Item009090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009095")]
        Item009095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013065")]
        Item013065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013070")]
        Item013070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011060")]
        Item011060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005035")]
        Item005035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009100")]
        Item009100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011065")]
        Item011065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013075")]
        Item013075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013080")]
        Item013080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011070")]
        Item011070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003055")]
        Item003055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005040")]
        Item005040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007110")]
        Item007110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005045")]
        Item005045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015085")]
        Item015085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007115")]
        Item007115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015090")]
        Item015090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001035")]
        Item001035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007120")]
        Item007120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009105")]
        Item009105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019040")]
        Item019040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009110")]
        Item009110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017025")]
        Item017025,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019045")]
        Item019045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009115")]
        Item009115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009120")]
        Item009120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011075")]
        Item011075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009125")]
        Item009125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009200")]
        Item009200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015095")]
        Item015095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013085")]
        Item013085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007125")]
        Item007125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009130")]
        Item009130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009135")]
        Item009135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011080")]
        Item011080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017030")]
        Item017030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003060")]
        Item003060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011085")]
        Item011085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005050")]
        Item005050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005055")]
        Item005055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007130")]
        Item007130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011090")]
        Item011090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001040")]
        Item001040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011095")]
        Item011095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017035")]
        Item017035,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007135")]
        Item007135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011100")]
        Item011100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007140")]
        Item007140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017040")]
        Item017040,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009140")]
        Item009140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011105")]
        Item011105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003065")]
        Item003065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011110")]
        Item011110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005060")]
        Item005060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011115")]
        Item011115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015100")]
        Item015100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017045")]
        Item017045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001045")]
        Item001045,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011120")]
        Item011120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013095")]
        Item013095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013090")]
        Item013090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015105")]
        Item015105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015110")]
        Item015110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015115")]
        Item015115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019050")]
        Item019050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015120")]
        Item015120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015125")]
        Item015125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013100")]
        Item013100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007145")]
        Item007145,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015130")]
        Item015130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015135")]
        Item015135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007150")]
        Item007150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009145")]
        Item009145,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009150")]
        Item009150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003070")]
        Item003070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011125")]
        Item011125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013105")]
        Item013105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011130")]
        Item011130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009155")]
        Item009155,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007155")]
        Item007155,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007160")]
        Item007160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013110")]
        Item013110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019055")]
        Item019055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015140")]
        Item015140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009160")]
        Item009160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015145")]
        Item015145,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007165")]
        Item007165,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015150")]
        Item015150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005065")]
        Item005065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005070")]
        Item005070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017050")]
        Item017050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017055")]
        Item017055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005075")]
        Item005075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009165")]
        Item009165,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015155")]
        Item015155,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015160")]
        Item015160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013115")]
        Item013115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001050")]
        Item001050,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015165")]
        Item015165,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003075")]
        Item003075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007170")]
        Item007170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015170")]
        Item015170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007175")]
        Item007175,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011135")]
        Item011135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007180")]
        Item007180,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017060")]
        Item017060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015175")]
        Item015175,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019060")]
        Item019060,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007185")]
        Item007185,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007190")]
        Item007190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005080")]
        Item005080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("017065")]
        Item017065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007195")]
        Item007195,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015180")]
        Item015180,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007200")]
        Item007200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009167")]
        Item009167,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005085")]
        Item005085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019065")]
        Item019065,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005090")]
        Item005090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013120")]
        Item013120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005095")]
        Item005095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003080")]
        Item003080,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011140")]
        Item011140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007205")]
        Item007205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009170")]
        Item009170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("001055")]
        Item001055,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005100")]
        Item005100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003085")]
        Item003085,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019070")]
        Item019070,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("099099")]
        Item099099,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003090")]
        Item003090,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005105")]
        Item005105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013125")]
        Item013125,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009175")]
        Item009175,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("019075")]
        Item019075,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009181")]
        Item009181,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011145")]
        Item011145,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013130")]
        Item013130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009185")]
        Item009185,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007210")]
        Item007210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005110")]
        Item005110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("007215")]
        Item007215,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("013135")]
        Item013135,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011150")]
        Item011150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("005115")]
        Item005115,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("015185")]
        Item015185,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("011155")]
        Item011155,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("003095")]
        Item003095,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("009190")]
        Item009190,
    }
}

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV10SpecialFunctionOfMotorVehicleInTransport {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Special Function")]
        NoSpecialFunction,
        
        /// <remarks/>
        Taxi,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vehicle Used as School Bus")]
        VehicleUsedasSchoolBus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vehicle Used as Other Bus")]
        VehicleUsedasOtherBus,
        
        /// <remarks/>
        Military,
        
        /// <remarks/>
        Police,
        
        /// <remarks/>
        Ambulance,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fire Truck")]
        FireTruck,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non-Transport Emergency Services Vehicle")]
        NonTransportEmergencyServicesVehicle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Incident Response")]
        IncidentResponse,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV11EmergencyMotorVehicleUse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not applicable")]
        Notapplicable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non-Emergency, Non-Transport")]
        NonEmergencyNonTransport,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non-Emergency Transport")]
        NonEmergencyTransport,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Emergency Operation, Emergency Warning Equipment Not in Use")]
        EmergencyOperationEmergencyWarningEquipmentNotinUse,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Emergency Operation, Emergency Warning Equipment in Use")]
        EmergencyOperationEmergencyWarningEquipmentinUse,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV12MotorVehiclePostedStatutorySpeedLimit {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Posted/Statutory Value")]
        PostedStatutoryValue,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV13DirectionOfTravelBeforeCrash {
        
        /// <remarks/>
        Northbound,
        
        /// <remarks/>
        Southbound,
        
        /// <remarks/>
        Eastbound,
        
        /// <remarks/>
        Westbound,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Not on Roadway")]
        NotonRoadway,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV14TrafficwayDescription {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Two-Way, Not Divided")]
        TwoWayNotDivided,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Two-Way, Not Divided, With Continuous Left Turn Lane")]
        TwoWayNotDividedWithContinuousLeftTurnLane,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Two-Way, Divided, Unprotected (Painted >4 Feet) Median")]
        TwoWayDividedUnprotectedPainted4FeetMedian,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Two-Way, Divided, Positive Median Barrier")]
        TwoWayDividedPositiveMedianBarrier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("One-Way Trafficway")]
        OneWayTrafficway,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV16RoadwayAlignmentandGradeGrade {
        
        /// <remarks/>
        Level,
        
        /// <remarks/>
        Hillcrest,
        
        /// <remarks/>
        Uphill,
        
        /// <remarks/>
        Downhill,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sag (bottom)")]
        Sagbottom,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV16RoadwayAlignmentandGradeHorizontalAlignment {
        
        /// <remarks/>
        Straight,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Curve Left")]
        CurveLeft,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Curve Right")]
        CurveRight,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV17TrafficControlDeviceTypeSubfield1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Controls")]
        NoControls,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Person (including flagger, law enforcement, crossing guard, etc.)" +
            "")]
        Personincludingflaggerlawenforcementcrossingguardetc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Traffic Control Signal")]
        TrafficControlSignal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flashing Traffic Control Signal")]
        FlashingTrafficControlSignal,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("School Zone Sign/Device")]
        SchoolZoneSignDevice,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Stop Sign")]
        StopSign,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Yield Sign")]
        YieldSign,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Warning Sign")]
        WarningSign,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Railway Crossing Device")]
        RailwayCrossingDevice,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV17TrafficControlDeviceTypeSubfield2 {
        
        /// <remarks/>
        Yes,
        
        /// <remarks/>
        No,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.agency.example/4.0")]
    public enum enumV18MotorVehicleManeuverAction {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Movements Essentially Straight Ahead")]
        MovementsEssentiallyStraightAhead,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Negotiating a Curve")]
        NegotiatingaCurve,
        
        /// <remarks/>
        Backing,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Changing Lanes")]
        ChangingLanes,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Overtaking/Passing")]
        OvertakingPassing,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Turning Right")]
        TurningRight,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Turning Left")]
        TurningLeft,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Making U-Turn")]
        MakingUTurn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Leaving Traffic Lane")]
        LeavingTrafficLane,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Entering Traffic Lane")]
        EnteringTrafficLane,
        
        /// <remarks/>
        Slowing,
        
        /// <remarks/>
        Parked,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Stopped in Traffic")]
        StoppedinTraffic,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Unknown,
    }
}

#pragma warning restore 1591
