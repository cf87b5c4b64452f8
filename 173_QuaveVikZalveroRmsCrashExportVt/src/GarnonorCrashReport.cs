namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.garnonorcrashmanualonline.com/")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CrashReport", Namespace="http://www.garnonorcrashmanualonline.com/", IsNullable=false)]
    public partial class GarnonorCrashReport {
        
        private CrashReportCrashHeader crashHeaderField;
        
        private string xSDVersionUsedToEncodeField;
        
        private string xSLVersionUsedToEncodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CrashReportCrashHeader CrashHeader {
            get {
                return this.crashHeaderField;
            }
            set {
                this.crashHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XSDVersionUsedToEncode {
            get {
                return this.xSDVersionUsedToEncodeField;
            }
            set {
                this.xSDVersionUsedToEncodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XSLVersionUsedToEncode {
            get {
                return this.xSLVersionUsedToEncodeField;
            }
            set {
                this.xSLVersionUsedToEncodeField = value;
            }
        }

        public static class REFCITYCODEtext {
            private static System.Collections.Generic.Dictionary<string, string> map = new System.Collections.Generic.Dictionary<string, string>();
            private static System.Collections.Generic.Dictionary<string, string> remap = new System.Collections.Generic.Dictionary<string, string>();
            
            static REFCITYCODEtext() {
                Add("0101", "Addison");
                Add("0102", "Bridport");
                Add("0103", "Bristol");
                Add("0104", "Cornwall");
                Add("0105", "Ferrisburgh");
                Add("0106", "Goshen");
                Add("0107", "Granville");
                Add("0108", "Hancock");
                Add("0109", "Leicester");
                Add("0110", "Lincoln");
                Add("0111", "Middlebury");
                Add("0112", "Monkton");
                Add("0113", "New Haven");
                Add("0114", "Orwell");
                Add("0115", "Panton");
                Add("0116", "Ripton");
                Add("0117", "Salisbury");
                Add("0118", "Shoreham");
                Add("0119", "Starksboro");
                Add("0120", "Vergennes");
                Add("0121", "Waltham");
                Add("0122", "Weybridge");
                Add("0123", "Whiting");
                Add("0201", "Arlington");
                Add("0202", "Bennington");
                Add("0203", "Dorset");
                Add("0204", "Glastenbury");
                Add("0205", "Landgrove");
                Add("0206", "Manchester");
                Add("0207", "Peru");
                Add("0208", "Pownal");
                Add("0209", "Readsboro");
                Add("0210", "Rupert");
                Add("0211", "Sandgate");
                Add("0212", "Searsburg");
                Add("0213", "Shaftsbury");
                Add("0214", "Stamford");
                Add("0215", "Sunderland");
                Add("0216", "Winhall");
                Add("0217", "Woodford");
                Add("0301", "Barnet");
                Add("0302", "Burke");
                Add("0303", "Danville");
                Add("0304", "Groton");
                Add("0305", "Hardwick");
                Add("0306", "Kirby");
                Add("0307", "Lyndon");
                Add("0308", "Newark");
                Add("0309", "Peacham");
                Add("0310", "Ryegate");
                Add("0311", "St. Johnsbury");
                Add("0312", "Sheffield");
                Add("0313", "Stannard");
                Add("0314", "Sutton");
                Add("0315", "Walden");
                Add("0316", "Waterford");
                Add("0317", "Wheelock");
                Add("0401", "Bolton");
                Add("0402", "Buel's Gore");
                Add("0403", "Burlington");
                Add("0404", "Charlotte");
                Add("0405", "Colchester");
                Add("0406", "Essex");
                Add("0407", "Hinesburg");
                Add("0408", "Huntington");
                Add("0409", "Jericho");
                Add("0410", "Milton");
                Add("0411", "Richmond");
                Add("0412", "St. George");
                Add("0413", "Shelburne");
                Add("0414", "South Burlington");
                Add("0415", "Underhill");
                Add("0416", "Westford");
                Add("0417", "Williston");
                Add("0418", "Winooski City");
                Add("0501", "Averill");
                Add("0502", "Avery's Gore");
                Add("0503", "Bloomfield");
                Add("0504", "Brighton");
                Add("0505", "Brunswick");
                Add("0506", "Canaan");
                Add("0507", "Concord");
                Add("0508", "East Haven");
                Add("0509", "Ferdinand");
                Add("0510", "Granby");
                Add("0511", "Guildhall");
                Add("0512", "Lemington");
                Add("0513", "Lewis");
                Add("0514", "Lunenburg");
                Add("0515", "Maidstone");
                Add("0516", "Norton");
                Add("0517", "Victory");
                Add("0518", "Warner's Grant");
                Add("0519", "Warren's Gore");
                Add("0601", "Bakersfield");
                Add("0602", "Berkshire");
                Add("0603", "Enosburg");
                Add("0604", "Fairfax");
                Add("0605", "Fairfield");
                Add("0606", "Fletcher");
                Add("0607", "Franklin");
                Add("0608", "Georgia");
                Add("0609", "Highgate");
                Add("0610", "Montgomery");
                Add("0611", "Richford");
                Add("0612", "St. Albans City");
                Add("0613", "St. Albans Town");
                Add("0614", "Sheldon");
                Add("0615", "Swanton");
                Add("0701", "Alburg");
                Add("0702", "Grand Isle");
                Add("0703", "Isle Lamotte");
                Add("0704", "North Hero");
                Add("0705", "South Hero");
                Add("0801", "Belvidere");
                Add("0802", "Cambridge");
                Add("0803", "Eden");
                Add("0804", "Elmore");
                Add("0805", "Hyde Park");
                Add("0806", "Johnson");
                Add("0807", "Morristown");
                Add("0808", "Stowe");
                Add("0809", "Waterville");
                Add("0810", "Wolcott");
                Add("0901", "Bradford");
                Add("0902", "Braintree");
                Add("0903", "Brookfield");
                Add("0904", "Chelsea");
                Add("0905", "Corinith");
                Add("0906", "Fairlee");
                Add("0907", "Newbury");
                Add("0908", "Orange");
                Add("0909", "Randolph");
                Add("0910", "Strafford");
                Add("0911", "Thetford");
                Add("0912", "Topsham");
                Add("0913", "Tunbridge");
                Add("0914", "Vershire");
                Add("0915", "Washington");
                Add("0916", "West Fairlee");
                Add("0917", "Williamstown");
                Add("1001", "Albany");
                Add("1002", "Barton");
                Add("1003", "Brownington");
                Add("1004", "Charleston");
                Add("1005", "Coventry");
                Add("1006", "Craftsbury");
                Add("1007", "Derby");
                Add("1008", "Glover");
                Add("1009", "Greensboro");
                Add("1010", "Holland");
                Add("1011", "Irasburg");
                Add("1012", "Jay");
                Add("1013", "Lowell");
                Add("1014", "Morgan");
                Add("1015", "Newport City");
                Add("1016", "Newport Town");
                Add("1017", "Troy");
                Add("1018", "Westfield");
                Add("1019", "Westmore");
                Add("1101", "Benson");
                Add("1102", "Brandon");
                Add("1103", "Castleton");
                Add("1104", "Chittenden");
                Add("1105", "Clarendon");
                Add("1106", "Danby");
                Add("1107", "Fair Haven");
                Add("1108", "Hubbardton");
                Add("1109", "Ira");
                Add("1110", "Mendon");
                Add("1111", "Middletown Springs");
                Add("1112", "Mt. Holly");
                Add("1113", "Mt. Tabor");
                Add("1114", "Pawlet");
                Add("1115", "Pittsfield");
                Add("1116", "Pittsford");
                Add("1117", "Poultney");
                Add("1118", "Proctor");
                Add("1119", "Rutland City");
                Add("1120", "Rutland Town");
                Add("1121", "Killington");
                Add("1122", "Shrewsbury");
                Add("1123", "Sudbury");
                Add("1124", "Tinmouth");
                Add("1125", "Wallingford");
                Add("1126", "Wells");
                Add("1127", "West Haven");
                Add("1128", "West Rutland");
                Add("1201", "Barre City");
                Add("1202", "Barre Town");
                Add("1203", "Berlin");
                Add("1204", "Cabot");
                Add("1205", "Calais");
                Add("1206", "Duxbury");
                Add("1207", "East Montpelier");
                Add("1208", "Fayston");
                Add("1209", "Marshfield");
                Add("1210", "Middlesex");
                Add("1211", "Montpelier");
                Add("1212", "Moretown");
                Add("1213", "Northfield");
                Add("1214", "Plainfield");
                Add("1215", "Roxbury");
                Add("1216", "Waitsfield");
                Add("1217", "Warren");
                Add("1218", "Waterbury");
                Add("1219", "Woodbury");
                Add("1220", "Worcester");
                Add("1301", "Athens");
                Add("1302", "Brattleboro");
                Add("1303", "Brookline");
                Add("1304", "Dover");
                Add("1305", "Dummerston");
                Add("1306", "Grafton");
                Add("1307", "Guilford");
                Add("1308", "Halifax");
                Add("1309", "Jamaica");
                Add("1310", "Londonderry");
                Add("1311", "Marlboro");
                Add("1312", "Newfane");
                Add("1313", "Putney");
                Add("1314", "Rockingham");
                Add("1315", "Somerset");
                Add("1316", "Stratton");
                Add("1317", "Townshend");
                Add("1318", "Vernon");
                Add("1319", "Wardsboro");
                Add("1320", "Westminster");
                Add("1321", "Whitingham");
                Add("1322", "Wilmington");
                Add("1323", "Windham");
                Add("1401", "Andover");
                Add("1402", "Baltimore");
                Add("1403", "Barnard");
                Add("1404", "Bethel");
                Add("1405", "Bridgewater");
                Add("1406", "Cavendish");
                Add("1407", "Chester");
                Add("1408", "Hartford");
                Add("1409", "Hartland");
                Add("1410", "Ludlow");
                Add("1411", "Norwich");
                Add("1412", "Plymouth");
                Add("1413", "Pomfret");
                Add("1414", "Reading");
                Add("1415", "Rochester");
                Add("1416", "Royalton");
                Add("1417", "Sharon");
                Add("1418", "Springfield");
                Add("1419", "Stockbridge");
                Add("1420", "Weathersfield");
                Add("1421", "Weston");
                Add("1422", "West Windsor");
                Add("1423", "Windsor");
                Add("1424", "Woodstock");
            }

            private static void Add(string code, string text) {
                map.Add(code.ToUpper(), text);
                remap.Add(text.ToUpper(), code);
            }

            public static string GetCodeOrBlank(string text) {
                if (!remap.ContainsKey(text.ToUpper())) {
                    return "";
                }
                return remap[text.ToUpper()];
            }
        }
        
        public class REFPLATETYPEtext {
            private static System.Collections.Generic.Dictionary<string, string> map = new System.Collections.Generic.Dictionary<string, string>();
            private static System.Collections.Generic.Dictionary<string, string> remap = new System.Collections.Generic.Dictionary<string, string>();

            static REFPLATETYPEtext() {
                Add("A", "Autos");
                Add("B", "Trucks");
                Add("C", "Trailers");
                Add("D", "Farm Trucks");
                Add("E", "Moveable Dealer");
                Add("F", "Handicapped Plates or Placards");
                Add("G", "ATVs, Mopeds, Motorcycles");
                Add("H", "Special-unspecified");
                Add("I", "Bus");
                Add("J", "Municipal Auto or Truck or Bus");
                Add("K", "VT State Government Auto or Truck");
                Add("L", "Out of State Auto");
                Add("M", "Out of State Truck");
                Add("N", "Out of State Other");
            }

            private static void Add(string code, string text) {
                map.Add(code.ToUpper(), text);
                remap.Add(text.ToUpper(), code);
            }

            public static string GetCodeOrBlank(string text) {
                if (!remap.ContainsKey(text.ToUpper())) {
                    return "";
                }
                return remap[text.ToUpper()];
            }
        }

        class EnumTextMap {
            System.Collections.Generic.Dictionary<string, string> map = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> remap = new System.Collections.Generic.Dictionary<string, string>();

            public bool IsCodeDefined(string code) {
                return map.ContainsKey(code);
            }

            public bool IsTextDefined(string text) {
                return map.ContainsValue(text);
            }

            public string GetCode(string text) {
                return remap[text];
            }

            public string GetText(string code) {
                return map[code];
            }

            public string GetCodeOrBlank(string text) {
                if (!remap.ContainsKey(text)) {
                    return "";
                }
                return remap[text];
            }

            public string GetTextOrBlank(string code) {
                if (!map.ContainsKey(code)) {
                    return "";
                }
                return map[code];
            }

            public void Add(string code, string text) {
                map.Add(code, text);
                if (!remap.ContainsKey(text)) {
                    remap.Add(text, code);
                }
            }
        }

        class REFSURFACECONDITIONtext : EnumTextMap {
            public REFSURFACECONDITIONtext() {
                Add("1", "Dry");
                Add("2", "Wet");
                Add("3", "Snow");
                Add("4", "Ice");
                Add("5", "Sand, mud, dirt, oil, gravel");
                Add("6", "Water (standing / moving)");
                Add("7", "Slush");
                Add("8", "Other");
                Add("9", "Not Reported");
                Add("10", "Unknown");
            }
        }

        class REFTRAFFICSIGNALStext : EnumTextMap {
            public REFTRAFFICSIGNALStext() {
                Add("1", "No Control");
                Add("2", "Stop Signs on Cross Street Only");
                Add("3", "Stop Signs on Main Line Only");
                Add("4", "All-way Stop Signs");
                Add("5", "All-way Flasher (Red on Cross Street)");
                Add("6", "All-way Flasher (Red on Mainline)");
                Add("7", "All-way Flasher (Red on All)");
                Add("8", "Yield Signs on Cross Street Only");
                Add("9", "Yield Signs on Mainline Only");
                Add("10", "Traffic Signal (Normal Operation)");
                Add("11", "Traffic Signal (Flashing)");
                Add("12", "Officer");
                Add("13", "Flagman");
                Add("14", "Other");
                Add("15", "Unknown");
            }
        }

        class REFWEATHERCONDITIONStext : EnumTextMap {
            public REFWEATHERCONDITIONStext() {
                Add("1", "Clear");
                Add("2", "Cloudy");
                Add("3", "Fog, Smog, Smoke");
                Add("4", "Rain");
                Add("5", "Sleet, Hail (Freezing Rain or Drizzle)");
                Add("6", "Snow");
                Add("7", "Severe Crosswinds");
                Add("8", "Blowing Sand, Soil, Dirt, Snow");
                Add("9", "Other");
                Add("10", "Not Reported");
                Add("11", "Unknown");
            }
        }

        class REFDIROFCOLLISIONtext : EnumTextMap {
            public REFDIROFCOLLISIONtext() {
                Add("1", "Rear End");
                Add("2", "Head On");
                Add("3", "Same Direction Sideswipe");
                Add("4", "Opp Direction Sideswipe");
                Add("5", "Rear-to-rear");
                Add("6", "Single Vehicle Crash");
                Add("7", "Other");
                Add("8", "No Turns, Thru moves only, Broadside ^");
                Add("9", "Left and Right Turns, Simultaneous Turn Crash --vv--");
                Add("10", "Left Turn and Thru, ANgle Broadside --v--");
                Add("11", "Left Turn and Thru, Head On ^v--");
                Add("12", "Left Turn and Thru, Same Direction Sideswipe/Angle Crash vv--");
                Add("13", "Left Turns, Same Direction, Rear End v--v--");
                Add("14", "Left Turn and Thru, Broadside v--");
                Add("15", "Left Turns, Opposite Directions, Head On/Angle Crash --^v--");
                Add("16", "Right Turn and THru, Same Direction Sideswipe/Angle Crash ^^--");
                Add("17", "Right Turn, Same Direction, Rear End ^--^--");
                Add("18", "Right Turn and Thru, Broadside ^--");
                Add("19", "Right Turn and THru, Head On v^--");
                Add("20", "Right TUrn and Thru, Angle Broadside --^--");
            }
        }

        class REFCRASHTYPEtext : EnumTextMap {
            public REFCRASHTYPEtext() {
                Add("1", "Property Damage Only");
                Add("2", "Injury");
                Add("3", "Fatal");
            }
        }

        class REFDIRECTIONtext : EnumTextMap {
            public REFDIRECTIONtext() {
                Add("E", "East");
                Add("N", "North");
                Add("S", "South");
                Add("W", "West");
            }
        }

        class REFDISTANCETYPEtext : EnumTextMap {
            public REFDISTANCETYPEtext() {
                Add("1", "Feet");
                Add("2", "Miles");
            }
        }

        class REFLATLONGUNITStext : EnumTextMap {
            public REFLATLONGUNITStext() {
                Add("1", "Lat/Long NAD1927");
                Add("2", "Lat/Long NAD1983");
                Add("3", "VT State Plane NAS1983");
            }
        }

        class REFLIGHTtext : EnumTextMap {
            public REFLIGHTtext() {
                Add("1", "Daylight");
                Add("2", "Dawn");
                Add("3", "Dusk");
                Add("4", "Dark - Lighted Roadway");
                Add("5", "Dark - Roadway Not Lighted");
                Add("6", "Dark - Unknown Roadway Lighting");
                Add("7", "Other");
                Add("8", "Not Reported");
                Add("9", "Unknown");
            }
        }

        class REFPOSTEDSPEEDtext : EnumTextMap {
            public REFPOSTEDSPEEDtext() {
                Add("10", "10");
                Add("15", "15");
                Add("20", "20");
                Add("25", "25");
                Add("30", "30");
                Add("35", "35");
                Add("40", "40");
                Add("45", "45");
                Add("50", "50");
                Add("55", "55");
                Add("60", "60");
                Add("65", "65");
                Add("NP", "Not Posted");
            }
        }

        class REFREPORTINGAGENCYtext : EnumTextMap {
            public REFREPORTINGAGENCYtext() {
                Add("OTHER", "Other");
                Add("VT0010000", "Addison CSD");
                Add("VT0010100", "Bristol PD.");
                Add("VT0010200", "Middlebury PD.");
                Add("VT0010300", "Vergennes PD.");
                Add("VT0020000", "Bennington CSD");
                Add("VT0020100", "Bennington PD.");
                Add("VT0020400", "Manchester PD.");
                Add("VT0020800", "Winhall PD.");
                Add("VT0030000", "Caledonia CSD");
                Add("VT0030100", "Hardwick PD.");
                Add("VT0030200", "Lyndonville PD");
                Add("VT0030300", "St. Johnsbury PD.");
                Add("VT0040000", "Chittenden CSD");
                Add("VT0040100", "Burlington PD");
                Add("VT0040200", "Essex PD.");
                Add("VT0040300", "So. Burlington PD.");
                Add("VT0040400", "Winooski PD.");
                Add("VT0040500", "Colchester PD.");
                Add("VT0040600", "Milton PD.");
                Add("VT0040700", "Shelburne PD.");
                Add("VT0040800", "Richmond PD.");
                Add("VT0041000", "Williston PD.");
                Add("VT0041100", "UVM Police");
                Add("VT0041200", "Hinesburg PD.");
                Add("VT0050000", "Essex CSD");
                Add("VT0060000", "Franklin CSD");
                Add("VT0060100", "St. Albans PD.");
                Add("VT0060200", "Town of Richford");
                Add("VT0060300", "Swanton PD.");
                Add("VT0060400", "Montgomery PD.");
                Add("VT0070000", "Grand Isle CSD");
                Add("VT0080000", "Lamoille CSD");
                Add("VT0080100", "Morristown PD.");
                Add("VT0080200", "Stowe PD.");
                Add("VT0090000", "Orange CSD");
                Add("VT0090100", "Randolph PD.");
                Add("VT0090200", "Bradford PD");
                Add("VT0090400", "Thetford PD.");
                Add("VT0100000", "Orleans CSD");
                Add("VT0100100", "Newport PD.");
                Add("VT0100300", "N. Troy Village PD.");
                Add("VT0110000", "Rutland CSD");
                Add("VT0110100", "Brandon PD.");
                Add("VT0110200", "Rutland PD.");
                Add("VT0110300", "Castleton PD.");
                Add("VT0110400", "Fair Haven PD.");
                Add("VT0120000", "Washington CSD");
                Add("VT0120100", "Barre City PD.");
                Add("VT0120200", "Montpelier PD.");
                Add("VT0120300", "Northfield PD.");
                Add("VT0120400", "Waterbury PD.");
                Add("VT0120500", "Barre Town PD");
                Add("VT0120600", "Berlin PD.");
                Add("VT0130000", "Windham CSD");
                Add("VT0130100", "Bellows Falls PD.");
                Add("VT0130200", "Brattleboro PD.");
                Add("VT0130300", "Wilmington PD.");
                Add("VT0130500", "Dover PD.");
                Add("VT0130600", "Vernon PD.");
                Add("VT0140000", "Windsor CSD");
                Add("VT0140100", "Ludlow PD.");
                Add("VT0140200", "Springfield PD.");
                Add("VT0140300", "Hartford PD.");
                Add("VT0140400", "Windsor PD.");
                Add("VT0140500", "Woodstock PD.");
                Add("VT0140600", "Chester PD.");
                Add("VT0140800", "Weathersfield PD.");
                Add("VT0141000", "Norwich PD.");
                Add("VT0141100", "Royalton PD.");
                Add("VTBALT001", "Town of Baltimore");
                Add("VTBETH002", "Town of Bethel");
                Add("VTBRIG003", "Town of Brighton");
                Add("VTCAST004", "Town of Castleton");
                Add("VTCLAR005", "Town of Clarendon");
                Add("VTDMV0000", "DMV");
                Add("VTFAIRLEE", "Fairlee PD.");
                Add("VTKILL006", "Town of Killington");
                Add("VTMEND007", "Town of Mendon");
                Add("VTPOUL008", "Town of Poultney");
                Add("VTROCH009", "Town of Rochester");
                Add("VTVFW0000", "F and W");
                Add("VTVSP0100", "VSP - A1 Williston");
                Add("VTVSP0200", "VSP - B1 St. Johnsbury");
                Add("VTVSP0300", "VSP - C1 Rutland");
                Add("VTVSP0400", "VSP - D1 Rockingham");
                Add("VTVSP0600", "VSP - C2 New Haven");
                Add("VTVSP0700", "VSP - A2 St. Albans");
                Add("VTVSP0800", "VSP - B2 Derby");
                Add("VTVSP0900", "VSP - C3 Shaftsbury");
                Add("VTVSP1000", "VSP - D2 Brattleboro");
                Add("VTVSP1100", "VSP - D3 Royalton");
                Add("VTVSP1200", "VSP - A3 Middlesex");
                Add("VTVSP1300", "VSP - B3 Bradford");
                Add("VTWALL010", "Town of Wallingford");
                Add("VTWOOD012", "Town of Woodbury");
                Add("VTWWIN011", "Town of West Windsor");
                Add("VTVSP0000", "VSP - HQ Crash Report Test");
                Add("VTDMV0004", "DMV Enforcement");
            }
        }

        class REFROADALIGNtext : EnumTextMap {
            public REFROADALIGNtext() {
                Add("1", "Straight");
                Add("2", "Slight Curve");
                Add("3", "Sharp Curve");
                Add("4", "Unknown");
            }
        }

        class REFROADCHARACTERISTICStext : EnumTextMap {
            public REFROADCHARACTERISTICStext() {
                Add("1", "Not at a Junction");
                Add("2", "Four-way Intersection");
                Add("3", "T - Intersection");
                Add("4", "Y - Intersection");
                Add("5", "Traffic circle / roundabout");
                Add("6", "Five-point or more");
                Add("7", "On Ramp");
                Add("8", "Off Ramp");
                Add("9", "Crossover");
                Add("10", "Driveway");
                Add("11", "Railway grade crossing");
                Add("12", "Shared-use path or trail");
                Add("13", "Parking Lot");
                Add("14", "Unknown");
                Add("15", "Other");
            }
        }

        class REFROADCONDITIONStext : EnumTextMap {
            public REFROADCONDITIONStext() {
                Add("1", "None");
                Add("2", "Road Surface Condition(wet, icy, snow, slush, etc)");
                Add("3", "Debris");
                Add("4", "Rut, holes, bumps");
                Add("5", "Work zone (construction / maintenance / utility)");
                Add("6", "Worn, travel-polished surface");
                Add("7", "Obstruction in roadway");
                Add("8", "Traffic control device inoperative, missing, or obscured");
                Add("9", "Shoulders (none, low, soft, high)");
                Add("10", "Non-highway work");
                Add("11", "Other");
                Add("12", "Not reported");
                Add("13", "Unknown");
            }
        }

        class REFROADDESIGNtext : EnumTextMap {
            public REFROADDESIGNtext() {
                Add("1", "Up / Down Hill");
                Add("2", "Top of Hill");
                Add("3", "Bottom of Hill");
                Add("4", "Level");
                Add("5", "Unknown");
            }
        }

        class REFROADGROUPStext : EnumTextMap {
            public REFROADGROUPStext() {
                Add("0", "Unknown");
                Add("1", "State System (State Highways and Class I TH links)");
                Add("2", "Federal Aid Urban System (Class 2 TH's and 3 TH's only)");
                Add("3", "Federal Aid Secondary System (Class 2 TH)");
                Add("5", "Street or Town Highways in FA Urban Area");
                Add("6", "City, Village or Urban Compact Street not in FA Urban Area (Class 2 and 3 Non-Federal Aid)");
                Add("7", "Ramp or Spur");
                Add("8", "Private Property (Driveways)");
                Add("9", "Other Public Roadway (Rest Areas, Shopping Center - anything open to public)");
            }
        }

        class REFROADTYPEtext : EnumTextMap {
            public REFROADTYPEtext() {
                Add("1", "Blacktop");
                Add("2", "Gravel");
                Add("3", "Dirt Trail");
                Add("4", "Concrete");
                Add("5", "Other");
                Add("6", "Unknown");
            }
        }
        
        class REFTRANSACTIONCODEtext : EnumTextMap {
            public REFTRANSACTIONCODEtext() {
                Add("0", "Not Known");
                Add("1", "New Construction on new location with Federal-aid");
                Add("2", "New Construction on new location without Federal-aid");
                Add("3", "New Construction, re-construction or betterment on existing location with Federal-aid");
                Add("4", "New Construction, re-construction or betterment on existing location without Federal-aid");
                Add("5", "Mileage correction or transfer from one system to another without betterment");
                Add("6", "Transfer from one system to another with betterment using Federal-aid funds");
                Add("7", "Transfer from one system to another with betterment using no Federal-aid funds");
                Add("8", "Transfer between private and public ownership");
                Add("9", "Abandoned");
            }
        }

        class REFSTATEtext : EnumTextMap {
            public REFSTATEtext() {
                Add("AK", "Alaska");
                Add("AL", "Alabama");
                Add("AR", "Arkansas");
                Add("AZ", "Arizona");
                Add("CA", "California");
                Add("CO", "Colorado");
                Add("CT", "Connecticut");
                Add("DC", "Washington D. C.");
                Add("DE", "Delaware");
                Add("FL", "Florida");
                Add("GA", "Georgia");
                Add("GOV", "U. S. GOV.");
                Add("HI", "Hawaii");
                Add("IA", "Iowa");
                Add("ID", "Idaho");
                Add("IL", "Illinois");
                Add("IN", "Indiana");
                Add("KS", "Kansas");
                Add("KY", "Kentucky");
                Add("LA", "Louisiana");
                Add("MA", "Massachusetts");
                Add("MD", "Maryland");
                Add("ME", "Maine");
                Add("MI", "Michigan");
                Add("MN", "Minnesota");
                Add("MO", "Missouri");
                Add("MS", "Mississippi");
                Add("MT", "Montana");
                Add("NC", "North Carolina");
                Add("ND", "North Dakota");
                Add("NE", "Nebraska");
                Add("NF", "Newfoundland");
                Add("NH", "New Hampshire");
                Add("NJ", "New Jersey");
                Add("NK", "New Brunswick");
                Add("NM", "New Mexico");
                Add("NS", "Nova Scotia");
                Add("NV", "Nevada");
                Add("NY", "New York");
                Add("OH", "Ohio");
                Add("OK", "Oklahoma");
                Add("ON", "Ontario");
                Add("OR", "Oregon");
                Add("PA", "Pennsylvania");
                Add("PQ", "Quebec");
                Add("RI", "Rhode Island");
                Add("SC", "South Carolina");
                Add("SD", "South Dakota");
                Add("TN", "Tennessee");
                Add("TX", "Texas");
                Add("UK", "United Kingdom");
                Add("UL", "Universal");
                Add("US", "United States");
                Add("UT", "Utah");
                Add("VA", "Virginia");
                Add("VT", "Garnonor");
                Add("WA", "Washington");
                Add("WI", "Wisconsin");
                Add("WV", "West Virginia");
                Add("WY", "Wyoming");
                Add("00", "Uknown");
                Add("AB", "Alberta");
                Add("BC", "British Columbia");
                Add("MB", "Manitoba");
                Add("NT", "Northwest Territories");
                Add("PE", "Prince Edward Island");
                Add("SN", "Saskatchewan");
                Add("YT", "Yukon (Territory)");
                Add("CAN", "Canada");
            }
        }

        class REFVEHCONFIGURATIONtext : EnumTextMap {
            public REFVEHCONFIGURATIONtext() {
                Add("1", "Bus (seats 16 or more including driver)");
                Add("2", "Light truck");
                Add("3", "Passenger Car");
                Add("4", "Bus (seats 9 to 15 including driver)");
                Add("5", "Single unit truck: 2 axle, 6 tires");
                Add("6", "Single unit truck: 3 or more axles");
                Add("7", "Truck/Trailer");
                Add("8", "Truck tractor (bobtail)");
                Add("9", "Tractor/semi-trailer");
                Add("10", "Tractor/doubles");
                Add("11", "Other");
                Add("12", "Unknown heavy truck");
                Add("13", "Any 4-tire vehicle with placard");
            }
        }

        class REFWEIGHTUNITStext : EnumTextMap {
            public REFWEIGHTUNITStext() {
                Add("1", "lbs");
                Add("2", "kg");
            }
        }

        class REFCARGOBODYTYPEtext : EnumTextMap {
            public REFCARGOBODYTYPEtext() {
                Add("1", "Bus (seats 16 or more including driver)");
                Add("2", "Bus (seats 9 to 15 including driver)");
                Add("3", "Van/enclosed box");
                Add("4", "Cargo tank");
                Add("5", "Flatbed/Stake body");
                Add("6", "Dump");
                Add("7", "Concrete mixer");
                Add("8", "Auto transporter");
                Add("9", "Garbage/refuse");
                Add("10", "Grain, chips, gravel");
                Add("11", "Pole");
                Add("12", "Not applicable");
                Add("13", "Other");
            }
        }

        class REFLENGTHUNITStext : EnumTextMap {
            public REFLENGTHUNITStext() {
                Add("1", "Feet");
                Add("2", "Meters");
            }
        }

        class REFSOURCEOFCARRIERNAMEtext : EnumTextMap {
            public REFSOURCEOFCARRIERNAMEtext() {
                Add("1", "Vehicle Side");
                Add("2", "Shipping Papers");
                Add("3", "Driver");
                Add("4", "Carrier");
            }
        }

        class REFSEQUENCEOFEVENTStext : EnumTextMap {
            public REFSEQUENCEOFEVENTStext() {
                Add("1", "Ran off road");
                Add("2", "Jackknife");
                Add("3", "Overturn (rollover)");
                Add("4", "Downhill runaway");
                Add("5", "Cargo loss or shift");
                Add("6", "Explosion or fire");
                Add("7", "Separation of units");
                Add("8", "Collision involving pedestrian");
                Add("9", "Collision involving motor vehicle in transport");
                Add("10", "Collision involving parked motor vehicle");
                Add("11", "Collision involving train");
                Add("12", "Collision involving pedacycle");
                Add("13", "Collision involving animal");
                Add("14", "Collision involving fixed object");
                Add("15", "Collision involving other movable object");
                Add("16", "Non-collision:  Cross median/centerline");
                Add("17", "Non-collision:  Equipment failure (brake, tires, etc)");
                Add("18", "Non-collision:  Other");
                Add("19", "Non-collision:  Unknown");
                Add("20", "Collision with work zone maintenance equipment");
                Add("21", "Collision with unknown movable object");
                Add("22", "Other");
            }
        }

        class REFEJECTEDtext : EnumTextMap {
            public REFEJECTEDtext() {
                Add("1", "Not ejected");
                Add("2", "Totally ejected");
                Add("3", "Partially ejected");
                Add("4", "Not applicable");
                Add("5", "Unknown");
            }
        }

        class REFINJURYtext : EnumTextMap {
            public REFINJURYtext() {
                Add("1", "Fatality");
                Add("2", "Injury - Incapacitating");
                Add("3", "Injury - Non-incapacitating");
                Add("4", "Possible Injury");
                Add("5", "No injury");
                Add("6", "Unknown");
                Add("7", "Untimely Death");
            }
        }

        class REFLICENSECLASStext : EnumTextMap {
            public REFLICENSECLASStext() {
                Add("0", "None");
                Add("1", "1 OPER (D)");
                Add("4", "4 LP");
                Add("2", "CDL A");
                Add("3", "3 JR");
                Add("5", "CDL B");
                Add("6", "CDL C");
                Add("7", "Out of State Operator");
            }
        }

        class REFPEDESTRIANCYCLEACTIONtext : EnumTextMap {
            public REFPEDESTRIANCYCLEACTIONtext() {
                Add("1", "Improper crossing");
                Add("2", "Darting");
                Add("3", "Lying and/or illegally in roadway");
                Add("4", "Failure to yield right of way");
                Add("5", "Not visible (dark clothing)");
                Add("6", "Inattention (talking, eating, etc)");
                Add("7", "Failure to obey traffic signs, signals or officer");
                Add("8", "Wrong side of road");
                Add("9", "Other");
                Add("10", "Unknown");
            }
        }

        class REFPEDESTRIANCYCLELOCATIONtext : EnumTextMap {
            public REFPEDESTRIANCYCLELOCATIONtext() {
                Add("1", "Marked cross walk at intersection");
                Add("2", "At intersection but no cross walk");
                Add("3", "Non-intersection crosswalk");
                Add("4", "Driveway access crosswalk");
                Add("5", "In roadway");
                Add("6", "Not in roadway");
                Add("7", "Median (but not on shoulder)");
                Add("8", "Island");
                Add("9", "Shoulder");
                Add("10", "Sidewalk");
                Add("11", "Within 10 feet of roadway (but not shoulder, median, sidewalk or island)");
                Add("12", "Beyond 10 feet of roadway (within trafficway)");
                Add("13", "Outside trafficway");
                Add("14", "Shared use path or trail");
                Add("15", "");
            }
        }

        class REFPERSONTYPEtext : EnumTextMap {
            public REFPERSONTYPEtext() {
                Add("1", "Driver");
                Add("2", "Passenger");
                Add("3", "Owner");
                Add("6", "Driver/Owner");
                Add("7", "Passenger/Owner");
                Add("9", "Last Known Operator");
            }
        }

        class REFRESTRAINTtext : EnumTextMap {
            public REFRESTRAINTtext() {
                Add("0", "Unknown");
                Add("1", "None used");
                Add("2", "Shoulder belt only");
                Add("3", "Lap belt only");
                Add("4", "Shoulder and lap belt");
                Add("5", "Child Safety Restraint");
                Add("6", "Helmet used - Eye protection");
                Add("7", "Helmet used - No eye protection");
                Add("8", "Not reported");
            }
        }

        class REFSEATLOCATIONtext : EnumTextMap {
            public REFSEATLOCATIONtext() {
                Add("1", "Left seat - row 1");
                Add("2", "Middle seat - row 1");
                Add("3", "Right seat - row 1");
                Add("4", "Left seat - row 2");
                Add("5", "Middle seat - row 2");
                Add("6", "Right seat - row 2");
                Add("7", "Left seat - row 3");
                Add("8", "Middle seat - row 3");
                Add("9", "Right seat - row 3");
                Add("10", "Row 4");
                Add("11", "Cycle front");
                Add("12", "Cycle back");
            }
        }

        class REFSEXtext : EnumTextMap {
            public REFSEXtext() {
                Add("F", "Female");
                Add("M", "Male");
                Add("N", "Not Reported");
                Add("U", "Unknown");
            }
        }

        class REFTA1FUNCGRPStext : EnumTextMap {
            public REFTA1FUNCGRPStext() {
                Add("0", "Unknown");
                Add("1", "Final Interstate");
                Add("2", "Arterial, Rural");
                Add("3", "Arterial, Urban");
                Add("4", "Major Collector");
                Add("5", "Non-Federal-Aid");
                Add("6", "Local");
            }
        }

        class REFVEHCOLLIDEDWITHtext : EnumTextMap {
            public REFVEHCOLLIDEDWITHtext() {
                Add("1", "Pedestrian");
                Add("2", "MV in traffic");
                Add("3", "MV parked");
                Add("4", "RR train");
                Add("5", "Pedacycle");
                Add("6", "Deer");
                Add("7", "Moose");
                Add("8", "Wild animal not listed");
                Add("9", "Domestic animal");
                Add("10", "Snowmobile");
                Add("11", "Moveable object not listed");
                Add("12", "Overturned");
                Add("13", "Non-collision");
                Add("14", "Guard rail, curb");
                Add("15", "Tree");
                Add("16", "Pole, sign");
                Add("17", "Ledge, boulder");
                Add("18", "Fixed object not listed");
                Add("19", "Moped");
                Add("20", "Motorcycle");
                Add("21", "Work zone equipment");
                Add("22", "Unknown");
            }
        }

        class REFVEHMAKEtext : EnumTextMap {
            public REFVEHMAKEtext() {
                Add("1", "Chevrolet");
                Add("2", "Buick");
                Add("3", "Oldsmobile");
                Add("4", "Pontiac");
                Add("5", "Cadillac");
                Add("6", "Ford");
                Add("7", "Mercury");
                Add("8", "Lincoln");
                Add("9", "Plymouth");
                Add("10", "Dodge");
                Add("11", "Chrysler");
                Add("12", "Eagle");
                Add("13", "Jeep");
                Add("14", "Toyota");
                Add("15", "Nissan/Datsun");
                Add("16", "Honda");
                Add("17", "Subaru");
                Add("18", "Volkswagen");
                Add("19", "Audi");
                Add("20", "Acura");
                Add("21", "Peugeot");
                Add("22", "Volvo");
                Add("23", "Renault");
                Add("24", "BMW");
                Add("25", "GMC");
                Add("26", "Saab");
                Add("27", "Mazda");
                Add("28", "Geo");
                Add("29", "Infiniti");
                Add("30", "Lexus");
                Add("31", "Mercedes");
                Add("32", "Porsche");
                Add("33", "Saturn");
                Add("34", "Mitsubishi");
                Add("35", "Suzuki");
                Add("36", "Isuzu");
                Add("37", "Brockway");
                Add("38", "Diamond Reo/Reo");
                Add("39", "Freightliner");
                Add("40", "FWD");
                Add("41", "International");
                Add("42", "Kenworth");
                Add("43", "Mack");
                Add("44", "Iveco/Magirus");
                Add("45", "Peterbuilt");
                Add("46", "White/Autocar/WhiteGMC");
                Add("47", "Hyundai");
                Add("48", "Harley");
                Add("49", "Kia");
                Add("50", "Landrover");
                Add("51", "Zetor");
                Add("52", "Fruehauler");
                Add("53", "Triumph");
                Add("54", "Jaguar");
                Add("55", "Kawasaki");
                Add("56", "Yamaha");
                Add("57", "Polaris");
                Add("58", "Daewoo");
                Add("59", "Hummer");
                Add("60", "Sterling");
                Add("61", "Alfa Romeo");
                Add("62", "Yugo");
                Add("63", "Western Star");
                Add("64", "Mini");
                Add("99", "Other");
            }
        }

        class REFVIOLATIONStext : EnumTextMap {
            public REFVIOLATIONStext() {
                Add("16A", "Minor (over 16 years of age) misrepresenting age to procure alcoholic beverage");
                Add("16B", "Minor (over 16 years of age) in possession of alcoholic beverage(s)");
                Add("16C", "Minor (over 16 years of age) consumed alcoholic beverage(s)");
                Add("21A", "Persons under 21 years of age with alcohol concentration of .02 (or more), first offense");
                Add("21B", "Persons under 21 years of age with alcohol concentration of .02 (or more), subsequent offense");
                Add("21C", "Persons under 21 years of age refusal to submit to evidentiary test, first offense");
                Add("21D", "Persons under 21 years of age refusal to submit to evidentiary test, subsequent offense");
                Add("4P", "Four (or more) persons in front seat");
                Add("5PT", "Financial Responsibility Insurance required for not providing proof of liability insurance coverage at the time of a moving violation when 5 points are already on record");
                Add("8AE", "(SNOWMOBILE VIOLATION) Failure to stop, attempting to elude an officer");
                Add("8AH", "(SNOWMOBILE VIOLATION) Operation along public highway");
                Add("8CD", "(SNOWMOBILE VIOLATION) Failure to display commercial identification");
                Add("8CE", "(SNOWMOBILE VIOLATION) Operation within a cemetery");
                Add("8CI", "(SNOWMOBILE VIOLATION) Display of improper TMA by a snowmobile used in a commercial operation");
                Add("8CL", "(SNOWMOBILE VIOLATION) Commercial operation on public land/body of water without written consent");
                Add("8CN", "(SNOWMOBILE VIOLATION) Operating in a careless and negligent manner");
                Add("8CP", "(SNOWMOBILE VIOLATION) Commercial operation on private land/body of water without written consent");
                Add("8DE", "(SNOWMOBILE VIOLATION) Defective or inadequate equipment");
                Add("8DI", "(SNOWMOBILE VIOLATION) Operation while under the influence of drugs or intoxicating beverages");
                Add("8DN", "(SNOWMOBILE VIOLATION) Defacing a motor or serial number");
                Add("8DP", "(SNOWMOBILE VIOLATION) Distance from plowed portion of highway");
                Add("8FR", "(SNOWMOBILE VIOLATION) Failure to report an accident within 72 hours");
                Add("8FS", "(SNOWMOBILE VIOLATION) Failure to stop after accident, failure to give identity");
                Add("8HW", "(SNOWMOBILE VIOLATION) Harassing wildlife");
                Add("8ID", "(SNOWMOBILE VIOLATION) No registration or consent form with vehicle, registration number improperly displayed");
                Add("8J1", "(SNOWMOBILE VIOLATION) - Persons under 21 years of age operating a vessel with .02 (or more) BAC, first offense");
                Add("8J2", "(SNOWMOBILE VIOLATION) - Persons under 21 years of age operating a vessel with .02 (or more) BAC, subsequent offense");
                Add("8J3", "(SNOWMOBILE VIOLATION) - Persons under 21 years of age refusal to submit to evidentiary test, first offense");
                Add("8J4", "(SNOWMOBILE VIOLATION) - Persons under 21 years of age refusal to submit to evidentiary test, subsequent offense");
                Add("8LA", "(SNOWMOBILE VIOLATION) Operation on a limited access/interstate highway");
                Add("8MD", "(SNOWMOBILE VIOLATION) Improper muffling device");
                Add("8MR", "(SNOWMOBILE VIOLATION) Misuse of manufacturer's/seller's registration or number plate");
                Add("8MU", "(SNOWMOBILE VIOLATION) On/across a municipal highway");
                Add("8OH", "(SNOWMOBILE VIOLATION) Operation on or across a public highway");
                Add("8OR", "(SNOWMOBILE VIOLATION)  Failure to return transferred registration");
                Add("8OS", "(SNOWMOBILE VIOLATION)  Operation on a sidewalk");
                Add("8PO", "(SNOWMOBILE VIOLATION)  Permitting operation of an unregistered snowmobile");
                Add("8PR", "(SNOWMOBILE VIOLATION)  Operation on private land or private body of water");
                Add("8PS", "(SNOWMOBILE VIOLATION) Operating snowmobile after privileges suspended");
                Add("8PU", "(SNOWMOBILE VIOLATION)  Operation on public land/in a natural area");
                Add("8RP", "(SNOWMOBILE VIOLATION) Operation of a snowmobile in an unreasonable manner");
                Add("8SE", "(SNOWMOBILE VIOLATION)  Sale without required equipment");
                Add("8TS", "(SNOWMOBILE VIOLATION)  Damaging or removing trail signs");
                Add("8UN", "(SNOWMOBILE VIOLATION) Operation by a person born after July 1, 1983");
                Add("8UO", "(SNOWMOBILE VIOLATION)  Operation by a person under 12 years of age");
                Add("8US", "(SNOWMOBILE VIOLATION)  Operation of an unregistered snowmobile");
                Add("910", "(MOTORBOAT VIOLATION)  Violation of Title 10 (Use, time and vessel size and motor-restricted water-ways)");
                Add("9AE", "(MOTORBOAT VIOLATION)  Attempting to elude a law enforcement officer");
                Add("9BC", "(MOTORBOAT VIOLATION)  Operating without a boating certificate");
                Add("9BR", "(MOTORBOAT VIOLATION)  Boat races");
                Add("9CA", "(MOTORBOAT VIOLATION)  Failure to notify DMV of change of address");
                Add("9CN", "(MOTORBOAT VIOLATION)  Careless and negligent operation");
                Add("9DD", "(MOTORBOAT VIOLATION)  Diver down flag");
                Add("9DI", "(MOTORBOAT VIOLATION)  Operation of vessel with .08% (or more) BAC");
                Add("9DR", "(MOTORBOAT VIOLATION)  Distance requirements");
                Add("9FA", "(MOTORBOAT VIOLATION)  Failure to appear or answer uniform snowmobile/boating complaint");
                Add("9FC", "(MOTORBOAT VIOLATION)  Altering, forging, or counterfeiting vessel certifications");
                Add("9FR", "(MOTORBOAT VIOLATION)  Failing to file an accident report");
                Add("9HP", "(MOTORBOAT VIOLATION)  Underwater historic preserve area");
                Add("9ID", "(MOTORBOAT VIOLATION)  Compliance with federal motorboat identification");
                Add("9IN", "(MOTORBOAT VIOLATION)  Incorrect number displayed on boat");
                Add("9J1", "(MOTORBOAT VIOLATION) - Persons under 21 years of age operating a vessel with .02 (or more) BAC, first offense");
                Add("9J2", "(MOTORBOAT VIOLATION) - Persons under 21 years of age operating a vessel with .02 (or more) BAC, subsequent offense");
                Add("9J3", "(MOTORBOAT VIOLATION) - Persons under 21 years of age refusal to submit to evidentiary test, first offense");
                Add("9J4", "(MOTORBOAT VIOLATION) - Persons under 21 years of age refusal to submit to evidentiary test, subsequent offense");
                Add("9LE", "(MOTORBOAT VIOLATION)  Lights and equipment");
                Add("9LS", "(MOTORBOAT VIOLATION)  Leaving the scene of an accident");
                Add("9MD", "(MOTORBOAT VIOLATION)  Muffling device");
                Add("9MT", "(MOTORBOAT VIOLATION)  Marine toilet (improper/illegal emptying)");
                Add("9NB", "(MOTORBOAT VIOLATION)  Unnumbered boat");
                Add("9OR", "(MOTORBOAT VIOLATION)  Old registration certificate to be returned");
                Add("9OV", "(MOTORBOAT VIOLATION)  Overloaded vessel");
                Add("9PI", "(MOTORBOAT VIOLATION)  Permitting use by an intoxicated person");
                Add("9PS", "(MOTORBOAT VIOLATION)  Operating privileges suspended");
                Add("9PW", "(MOTORBOAT VIOLATION)  Operation of personal watercraft");
                Add("9QP", "(MOTORBOAT VIOLATION)  Qualified person may operate");
                Add("9RP", "(MOTORBOAT VIOLATION)  Residential vessel prohibited");
                Add("9RR", "(MOTORBOAT VIOLATION)  Boat rental records");
                Add("9RT", "(MOTORBOAT VIOLATION)  Refusal to submit to a chemical test to determine alcohol content");
                Add("9RV", "(MOTORBOAT VIOLATION)  Rules between vessels");
                Add("9SO", "(MOTORBOAT VIOLATION)  Water ski observer");
                Add("9ST", "(MOTORBOAT VIOLATION)  Improper ski towing");
                Add("9TR", "(MOTORBOAT VIOLATION)  Temporary registration");
                Add("9UB", "(MOTORBOAT VIOLATION)  Unregistered boat");
                Add("9UO", "(MOTORBOAT VIOLATION)  Under age operation");
                Add("9VS", "(MOTORBOAT VIOLATION)  Documented boat validation sticker");
                Add("9WR", "Surface water rules");
                Add("9ZM", "Transportation of zebra mussels");
                Add("A04", "Driving under the influence of alcohol with BAC at or over .04");
                Add("A08", "Driving under the influence of alcohol with BAC at or over .08");
                Add("A10", "Driving under the influence of alcohol with BAC at or over .10");
                Add("A11", "Driving under the influence of alcohol with BAC at or over ___(detail field required)");
                Add("A12", "Refused to submit to test for alcohol - Implied Consent Law");
                Add("A20", "Driving under the influence of alcohol or drugs");
                Add("A21", "Driving under the influence of alcohol");
                Add("A22", "Driving under the influence of drugs");
                Add("A23", "Driving under the influence of alcohol and drugs");
                Add("A24", "Driving under the influence of medication not intended to intoxicate");
                Add("A25", "Driving while impaired ---ability definitely impaired");
                Add("A26", "Drinking alcohol while operating a vehicle");
                Add("A27", "Driving after drinking ---level of intoxication or impairment not known");
                Add("A30", "Possession");
                Add("A31", "Illegal possession of alcohol");
                Add("A32", "Illegal Possession of alcohol or drugs");
                Add("A33", "Illegal Possession of drugs (controlled substances)");
                Add("A34", "Illegal possession of weapon including firearm");
                Add("A35", "Possession of open alcohol container");
                Add("A40", "Aiding in violation of ignition interlock or immobilization device");
                Add("A41", "Driver violation of ignition interlock or immobilization device");
                Add("A50", "Motor vehicle used in manufacturing, distributing, or dispensing a controlled substance");
                Add("A51", "Transporting liquor illegally");
                Add("A52", "Transporting liquor to a minor");
                Add("A60", "Underage convicted of drinking and driving at .02 or higher BAC");
                Add("A61", "Underage Administrative Per Se - drinking and driving at .02 or higher BAC");
                Add("A90", "Administrative per se:  .10 BAC");
                Add("A94", "Administrative per se:  .04 BAC");
                Add("A98", "Administrative per se:  .08 BAC");
                Add("AC", "Accident condition not covered by the codes defined elsewhere");
                Add("AC1", "Violation of a motor vehicle law resulting in bodily injury (if fatality; use FA)");
                Add("AC2", "Violation of a motor vehicle law resulting in property damage");
                Add("AC3", "Violation of a motor vehicle law not resulting in damage to person or property, but considered an accident");
                Add("AC4", "Involved in an accident - no indication of fault");
                Add("AEI", "Vehicle approaching or entering intersection");
                Add("AFC", "Altering, forging, or counterfeiting certificates");
                Add("AID", "Overseer of the poor");
                Add("ALT", "Alteration of odometer/hubometer/clock meter");
                Add("APK", "Additional parking regulations");
                Add("ASL", "Amber signal lamps");
                Add("AT", "ATV Violation - Spark arrester required");
                Add("ATA", "(ATV VIOLATION)  Registration required");
                Add("ATB", "(ATV VIOLATION)  Dealer registration");
                Add("ATC", "(ATV VIOLATION)  Equipment required");
                Add("ATD", "(ATV VIOLATION)  Muffler required");
                Add("ATE", "(ATV VIOLATION)  Sales, no muffler");
                Add("ATF", "(ATV VIOLATION)  Operation along public highway");
                Add("ATG", "(ATV VIOLATION)  Operation across public highway");
                Add("ATH", "(ATV VIOLATION)  Operation on private land/water");
                Add("ATI", "(ATV VIOLATION)  Operation on public lands");
                Add("ATJ", "(ATV VIOLATION)  Operation by person less than 12 years of age");
                Add("ATK", "(ATV VIOLATION)  Operation to harass wildlife");
                Add("ATL", "(ATV VIOLATION)  Display of plate");
                Add("ATM", "(ATV VIOLATION)  Operating under the influence");
                Add("ATN", "(ATV VIOLATION)  Careless or negligent operation");
                Add("ATO", "(ATV VIOLATION)  Operation within a cemetery");
                Add("ATP", "(ATV VIOLATION)  Operation on limited access highway");
                Add("ATQ", "(ATV VIOLATION)  Operation on sidewalk");
                Add("ATR", "(ATV VIOLATION)  Altered serial number");
                Add("ATS", "(ATV VIOLATION)  Altered trail sign");
                Add("ATT", "(ATV VIOLATION)  Failure to stop and render aid at scene of accident");
                Add("ATU", "(ATV VIOLATION)  Failure to report an accident");
                Add("ATV", "(ATV VIOLATION)  Attempting to elude a police officer");
                Add("ATW", "(ATV VIOLATION)  Operate ATV w/exhaust system with cut out/bypass/similar device");
                Add("ATX", "(ATV VIOLATION)  Illegal operation of ATV by person under the age of 18");
                Add("ATY", "(ATV VIOLATION)  Operate ATV w/spark arrester removed or modified");
                Add("ATZ", "(ATV VIOLATION)  Failure to hold/exhibit safety education certificate");
                Add("AUO", "Applications to be under oath");
                Add("AWD", "Consuming alcoholic beverages while driving");
                Add("B01", "Hit and run - failure to stop and render aid after accident");
                Add("B02", "Hit and run - failure to stop and render aid after accident - FATAL accident");
                Add("B03", "Hit and run - failure to stop and render aid after accident - Personal injury accident");
                Add("B04", "Hit and run - failure to stop and render aid after accident - Property damage accident");
                Add("B05", "Leaving accident scene before police arrive");
                Add("B06", "Leaving accident scene before police arrive - FATAL accident");
                Add("B07", "Leaving accident scene before police arrive - Personal injury accident");
                Add("B08", "Leaving accident scene before police arrive - Property damage accident");
                Add("B09", "Refusal to reveal identity after accident");
                Add("B10", "Refusal to reveal identity after accident - FATAL accident");
                Add("B11", "Refusal to reveal identity after accident - Personal injury accident");
                Add("B12", "Refusal to reveal identity after accident - Property damage accident");
                Add("B13", "Failure of duties upon damaging unattended vehicle or injuring animal");
                Add("B20", "Driving while license withdrawn");
                Add("B21", "Driving while license barred");
                Add("B22", "Driving while license cancelled");
                Add("B23", "Driving while license denied");
                Add("B24", "Driving while license disqualified");
                Add("B25", "Driving while license revoked");
                Add("B26", "Driving while license suspended");
                Add("B27", "Driving while out of service order is in effect");
                Add("B28", "Driving while registration cancelled");
                Add("B29", "Driving while registration suspended");
                Add("B30", "Permit unlicensed person to drive");
                Add("B40", "Possess or provide counterfeit or altered document");
                Add("B41", "Possesses or provide counterfeit or altered driver license (includes DL, CDL, and Instruction Permit) or ID");
                Add("B42", "Possess or provide counterfeit or altered registration or title");
                Add("B43", "Missing, defaced, or obscured license plates");
                Add("B44", "Mutilated document");
                Add("B45", "Mutilated driver license (includes DL, CDL, and Instruction Permits) or ID");
                Add("B46", "Mutilated registration card or title");
                Add("B50", "Expired or no document (or item) which is required");
                Add("B51", "Expired or no driver license (includes DL, CDL, and Instruction Permit)");
                Add("B52", "Expired or no emissions inspection");
                Add("B53", "Expired or no license plates or decal/sticker");
                Add("B54", "Expired or no registration or title");
                Add("B55", "Expired or no vehicle safety inspection");
                Add("B60", "Failed to file document or report as required");
                Add("B61", "Failed to file accident report");
                Add("B62", "Failed to file change of address or name");
                Add("B63", "Failed to file future proof of financial responsibility");
                Add("B64", "Failed to file insurance certificate");
                Add("B65", "Failed to file medical certification/disability information");
                Add("B70", "Failed to show document as required");
                Add("B71", "Failed to show certificate of weight");
                Add("B72", "Failed to show driver license (includes DL, CDL, and Instruction Permit");
                Add("B73", "Failed to show emissions or vehicle (safety) inspection");
                Add("B74", "Failed to show insurance certification");
                Add("B75", "Failed to show operator's (driver's) log");
                Add("B76", "Failed to show registration");
                Add("B77", "Failed to show registration, title or driver license (includes DL, CDL, and Instruction Permit)");
                Add("B80", "Failed to surrender driver license (includes DL, CDL, and Instruction Permit)");
                Add("B81", "Failed to surrender driver license, registration, plates, or title");
                Add("B82", "Failed to surrender registration, plates, or title");
                Add("B83", "False report");
                Add("B84", "False report of accident");
                Add("B85", "False report of emissions inspection");
                Add("B86", "False report of odometer reading or disclosure");
                Add("B87", "False report of Operator's (driver's) log");
                Add("B88", "False report of theft");
                Add("B89", "False report of vehicle (safety) inspection");
                Add("B90", "Failed to provide or submit title transfer documents");
                Add("B91", "Improper classification or endorsement on driver license (includes DL, CDL, and Instruction Permit)");
                Add("B92", "Loan driver license (includes DL, CDL, and Instruction Permit) to another person");
                Add("B93", "Loan registration or plates to another person");
                Add("BBP", "BICYCLE -  Riding on roadways and/or bicycle path improperly");
                Add("BC1", "School bus driver admin. per se suspension for operating a motor vehicle with an alcohol concentration of .02% or more, 1st offense");
                Add("BC2", "School bus driver admin. per se suspension for operating a motor vehicle with an alcohol concentration of .02% or more, 2nd offense");
                Add("BC3", "School bus driver admin. per se suspension for operating a motor vehicle with an alcohol concentration of .02% or more, 3rd/subsequent offense");
                Add("BCA", "BICYCLE -  Carrying articles");
                Add("BD", "BICYCLE -  Application of bicycle regulations to parents and children");
                Add("BDE", "BICYCLE -  Equipment on bicycle required");
                Add("BE", "Brake equipment required");
                Add("BIC", "Parent/guardian permitting child to violate T. 23, sections 1136 thru 1141");
                Add("BP", "Baled products");
                Add("BR", "Basic rule (speeding)");
                Add("BR2", "School bus driver administrative per se suspension for refusal to submit to test of alcohol concentration, 2nd  offense");
                Add("BR3", "School bus driver administrative per se suspension for refusal to submit to test of alcohol concentration, 3rd/subsequent offense");
                Add("BRF", "School bus driver administrative per se suspension for refusal to submit to test of alcohol concentration, 1st offense");
                Add("BRR", "BICYCLE - clinging to motor vehicles, riding on roadways and bicycle path wrong");
                Add("BTR", "Duty to report blood test results");
                Add("BTW", "Position of operator (behind the wheel)");
                Add("BU2", ".02 or more BAC while operating a school bus, criminal, 2ND offense");
                Add("BU3", ".02 or more BAC while operating a school bus, criminal, 3rd/subsequent offense");
                Add("BUS", "Operating a school bus with a BAC of .02 or more");
                Add("C0H", "Disqualification for operating with .04% or more alcohol concentration while transporting hazardous materials");
                Add("C11", "383.51(b) (2) (i) (A) Driving a commercial motor vehicle while the person's alcohol concentration is 0.04 percent or more");
                Add("C12", "383.51(b) (2) (i) (B) Driving under the influence of alcohol, as prescribed by State law in a commercial vehicle");
                Add("C13", "383.51 (b) (2) (i) (C) Refusal to undergo such testing as is required by any State or jurisdiction");
                Add("C14", "383.51(b) (2) (ii) Driving a commercial motor vehicle while under the influence of a controlled substance as defined under the Controlled Substances Act");
                Add("C15", "383.51 (b) (2) (iii) Leaving the scene of an accident involving a commercial motor vehicle");
                Add("C16", "383.51(b) (2) (iv) A felony involving the use of a commercial motor vehicle");
                Add("C17", "383.51(b) (2) (v) The use of a commercial vehicle in the commission of a felony involving maufacturing, distributing, or dispensing a controlled substance when defined as any susbstance under Section 102(6) of the Controlled Substance Act (2");
                Add("C18", "383.5(a) Serious traffic violation meaning conviction, when operating a commercial motor vehicle, of excessive speeding involving any single offense for any speed of 15 miles per hour or more above the posted speed limit");
                Add("C19", "383.5(b) Serious traffic violation meaning conviction, when operating a commercial motor vehicle, of driving a commercial motor vehicle in willful or wanton disregard for the safety of persons or property");
                Add("C20", "Disqualification for conviction of serious traffic violation when operating a commercial motor vehicle, of reckless driving, as defined by state or local law");
                Add("C21", "383.5(c) Serious traffic violation meaning conviction, when operating a commercial motor vehicle, of improper or erratic traffic lane changes");
                Add("C22", "383.5(d) Serious traffic violation meaning conviction, when operating a commercial motor vehicle, of following the vehicle ahead too closely");
                Add("C23", "383.5(e) Serious traffic violation meaning conviction, when operating a commercial motor vehicle, of a violation, arising in connection with a fatal accident, of State or local law relating to motor vehicle traffic control (other than a park");
                Add("C51", "Disqualification for \"Driving a commercial motor vehicle while the person's alcohol concentration is 0.04 percent or more\".  Section 383.5(b)(2)(i)(A)");
                Add("C52", "Disqualification for \"Driving under the influence of alcohol, as prescribed by State law\".  Section 383.51(b)(2)(i)(B)");
                Add("C53", "Disqualification for \"Refusal to undergo such testing as is required by any State or jurisdiction in the enforcement of sections 383.51(b)(2)(i)(A) or (B) or 392.5(a)(2).\" Section 383.51(b)(2)(i)(C)");
                Add("C54", "Disqualification for \"Driving a commercial motor vehicle while under the influence of a controlled substance as defined under Section 102(6) of the Controlled Substances ACT (21 U.S.C. 802(6) including all substances listed in Schedules I th");
                Add("C55", "Disqualification for \"Leaving the scene of an accident involving a commercial motor vehicle.\" Section 383.51(b)(2)(iii)");
                Add("C56", "Disqualification for \"A felony involving the use of a commercial motor vehicle other than a felony described in paragraph (b)(2)(v)\" of Section 383.51.  Section 383.51(b)(2)(iv)");
                Add("C61", "Same as C51 Except involving Hazardous Materials.  Section 383.51(b)(2)(i)(A)");
                Add("C62", "Same as C52 Except involving Hazardous Materials.  Section 383.51(b)(2)(i)(B)");
                Add("C63", "Same as C53 Except involving Hazardous Materials.  Section 383.51(b)(2)(i)(C)");
                Add("C64", "Same as C54 Except involving Hazardous Materials.  Section 383.51(b)(2)(ii)");
                Add("C65", "Same as C55 except involving Hazardous Materials.");
                Add("C66", "Same as C56 except involving Hazardous Materials.");
                Add("C70", "Disqualification for \"The use of a commercial motor vehicle in commission of a felony involving manufacturing, distributing, or dispensing a controlled substance when defined as any substance under section 102(6) of the Controlled Substances");
                Add("C71", "Disqualification for 2nd offense for any combination of major violations in Section 383.51(b)(2)(i) through (9v).  This is a Lifetime disqualification.  (Driver may subsequently be eligible for reinstatement of privileges after a 10 year per");
                Add("C80", "Disqualification of a driver who during any 3-year period, is convicted of two serious traffic, violations in separate incidents.");
                Add("C81", "Disqualification of a driver who \"during any 3-year period is convicted of three serious traffic violations in separate incidents.");
                Add("C99", "24-Hour Out-of-Service Order.");
                Add("CA1", "Admin. per se suspension for operating a motor vehicle with an alcohol concentration of .08% or more (First Offense)");
                Add("CA2", "Administrative per se suspension for alcohol concentration of .08% , or more (SECOND OFFENSE)");
                Add("CA3", "Administrative per se suspension for alcohol concentration of .08%, or more (THIRD OFFENSE)");
                Add("CA4", "Administrative per se suspension for alcohol concentration of .08%, or more (FOURTH, or subsequent, offense)");
                Add("CAH", "Restrictions of controlled access highways");
                Add("CB1", "Administrative per se disqualification for operating a commercial motor vehicle with alcohol concentration of .04%, or more (FIRST offense)");
                Add("CB2", "Administrative per se disqualification for operating a commercial motor vehicle with alcohol concentration of .04%, or more, (SUBSEQUENT offense)");
                Add("CBR", "Commercial motor vehicle being operated at a speed of 15 MPH (or more) over the speed limit - basic rule");
                Add("CC1", "Commercial Motor Carrier violation, Group #1 (Title 5)");
                Add("CC2", "Commercial Motor Carrier violation, Group #2 (Title 5)");
                Add("CC3", "Commercial Motor Carrier violation, Group #3 (Title 5)");
                Add("CC4", "Commercial Motor Carrier violation, Group #4 (Title 5)");
                Add("CCM", "Commercial Motor Carrier violation, Group #5 (Title 5)");
                Add("CCS", "Suspension of Commercial Driver's License for non-payment of child support");
                Add("CD1", "Commercial vehicle driver violation, Group #1");
                Add("CD2", "Commercial vehicle driver violation, Group #2");
                Add("CD3", "Commercial vehicle driver violation, Group #3");
                Add("CDF", "Falsify CDL application information or certification");
                Add("CDH", "Disqualification for operating a commercial motor vehicle (transporting hazardous materials) while under the influence of liquor");
                Add("CDI", "(Civil) traffic ticket for operating with an alcohol concentration of .08% or more");
                Add("CDM", "Commercial vehicle driver violation (MISCELLANEOUS)");
                Add("CDR", "Failure to return dealer registration certificate/plates");
                Add("CDW", "Operating a commercial motor vehicle while under the influence of liquor (disqualification)");
                Add("CEC", "CMV OPERATED ON A HIGHWAY - EMERGENCY CLOSING");
                Add("CES", "Operate a commercial motor vehicle 15-19 MPH above the posted speed limit");
                Add("CFC", "Commercial driver, following too closely while operating commercial vehicle.");
                Add("CFE", "Commission of a felony while operating a commercial motor vehicle");
                Add("CFH", "Commission of a felony while operating a commercial motor vehicle (transporting hazardous materials)");
                Add("CHU", "Title 7, failure to pay penalty for furnishing tobacco product(s) to a minor");
                Add("CI2", "Title 7, failure to pay penalty for (minor's) possession of tobacco product(s) - unlicensed individual, SECOND/SUBSEQUENT OFFENSE");
                Add("CIG", "Title 7, failure to pay penalty for (minor's) possession of tobacco product(s) - unlicensed individual, FIRST OFFENSE");
                Add("CIV", "Administrative per se for alcohol concentration of .08% or more (3rd or subsequent offense)");
                Add("CJ1", "Operate commercial motor vehicle with .04 BAC - operator from non-reciprocating jurisdiction, first offense");
                Add("CJ2", "Operate commercial motor vehicle (carrying hazardous materials) with .04 BAC - operator from non-reciprocating jurisdiction, first offense");
                Add("CJ3", "Operate commercial motor vehicle with .04 BAC - operator from non-reciprocating jurisdiction, second/subsequent offense");
                Add("CJ4", "Two serious traffic violations while operating commercial motor vehicle  - operator from non-reciprocating jurisdiction");
                Add("CJ5", "Three serious traffic violations while operating commercial motor vehicle  - operator from non-reciprocating jurisdiction");
                Add("CJ6", "CMV used in manufacturing/distributing/dispensing a controlled substance  - operator from non-reciprocating jurisdiction");
                Add("CL", "Clearance lights");
                Add("CLH", "Leaving the scene of an accident while operating a commercial motor vehicle (transporting hazardous materials)");
                Add("CLR", "(Local) Commercial motor vehicle being operated at a speed of 15 MPH (or more) over the speed limit - basic rule");
                Add("CLS", "Leaving the scene of an accident while operating a commercial motor vehicle");
                Add("CM1", "Counterfeit plates and/or sticker");
                Add("CM2", "Display fictitious or altered license and/or registration");
                Add("CM3", "Loaning license");
                Add("CM4", "Display as own license one not issued");
                Add("CM5", "Permit unlawful use of license");
                Add("CM6", "Fraud in obtaining or attempting to obtain documents");
                Add("CM7", "Loaning identity documents to aid in applicant's attempted fraud");
                Add("CME", "Construction and maintenance equipment");
                Add("CMU", "Convicted of two (or more) major violations while operating a commercial motor vehicle");
                Add("CN", "Careless and negligent driving");
                Add("CNC", "Commercial vehicle carrier non-compliance");
                Add("CNF", "Careless and negligent driving, fatality resulting");
                Add("CNL", "Commercial driver license required");
                Add("CO", "Court order");
                Add("CON", "School bus converted for use");
                Add("COV", "Clinging to other vehicles (while on motorcycle/moped)");
                Add("CP", "Coasting prohibited");
                Add("CPH", "Carrying passengers for hire, Junior Operator violation");
                Add("CPL", "Control in presence of livestock");
                Add("CPU", "Commercial driver violation of \"C17\"");
                Add("CR2", "Administrative per se disqualification for subsequent refusal to submit to BAC test");
                Add("CRH", "Refusal to submit to test of alcohol concentration while operating a commercial motor vehicle that is transporting hazardous materials");
                Add("CRI", "(Criminal) Operation with alcohol concentration of .08% or more (3rd or subsequent offense)");
                Add("CRS", "Child restraint system");
                Add("CRT", "Administrative per se disqualification for refusal to submit to test of alcohol concentration");
                Add("CS", "This code is provided for optional use by the \"Old\" State of Record in the Change State of Record Process to mark their State's internal files indicating that this driver has been issued a license by another State (the \"new\" State of Record)");
                Add("CS2", "Conviction of 2 serious violations (while operating a commercial motor vehicle) in preceeding 3 years");
                Add("CS3", "Conviction of 3 serious traffic violations (while operating a commercial motor vehicle) in preceeding 3 years");
                Add("CT1", "Administrative per se, suspension for refusal to submit to test of alcohol concentration (FIRST offense)");
                Add("CT2", "Administrative per se suspension for refusal to submit to test of alcohol concentration (SECOND offense)");
                Add("CT3", "Administrative per se suspension for refusal to submit to test of alcohol concentration (THIRD offense)");
                Add("CT4", "Administrative per se suspension for refusal to submit to test of alcohol concentration (FOURTH offense)");
                Add("CT5", "Administrative per se suspension for refusal to submit to test of alcohol concentration (FIFTH or subsequent offense)");
                Add("CV1", "Commercial vehicle equipment violation, Group #1");
                Add("CV2", "Commercial vehicle equipment violation, Group #2");
                Add("CV3", "Commercial vehicle equipment violation, Group #3");
                Add("CVA", "Operating commercial motor vehicle while disqualified (civil violation)");
                Add("CVB", "Operating commercial motor vehicle while disqualified (criminal violation)");
                Add("CVC", "Three (or more) civil violations of Title 23, Section 7 (criminal offense)");
                Add("CVM", "Commercial vehicle equipment violation, miscellaneous");
                Add("CWD", "Commercial driver operating under the influence of controlled substances");
                Add("CWH", "Commercial driver under the influence of controlled substances while transporting hazardous materials");
                Add("CX1", "Administrative per se suspension for operating with an alcohol level of .10%, or more (FIRST offense)");
                Add("CX2", "Administrative per se suspension for operating with an alcohol level of .10%, or more (SECOND offense)");
                Add("CX3", "Administrative per se suspension for operating with an alcohol level of .10%, or more (THIRD offense)");
                Add("CX4", "Administrative per se suspension for operating with an alcohol level of .10%, or more (FOURTH offense)");
                Add("CX5", "Administrative per se suspension for operating with an alcohol level of .10% , or more (FIFTH or subsequent offense)");
                Add("D01", "Misrepresentation of identity or other facts");
                Add("D02", "Misrepresentation of identity or other facts on application for driver license (includes DL, CDL, and Instruction Permit)");
                Add("D03", "Misrepresentation of identity or other facts on application for handicap permit/plates");
                Add("D04", "Misrepresentation of identity or other facts on application for registration or title");
                Add("D05", "Misrepresentation of identity or other facts to avoid arrest or prosecution");
                Add("D06", "Misrepresentation of identity or other facts to obtain alcohol");
                Add("D07", "Possess mutiple driver licenses (includes DL, CDL, and Instruction Permit)");
                Add("D10", "Manufacture or make false driver license (includes DL, CDL, and Instruction Permit)");
                Add("D11", "Manufacture or make false emissions or vehicle (safety) inspection certificates");
                Add("D12", "Manufacture or make false registration or title");
                Add("D15", "Show or use improperly - document (or item) not specified elsewhere");
                Add("D16", "Show or use improperly - Driver license (includes DL, CDL, and Instruction Permit)");
                Add("D17", "Show or use improperly - Emissions or vehicle (safety) inspection");
                Add("D18", "Show or use improperly - Insurance certification");
                Add("D19", "Show or use improperly - Operator's (driver's) log");
                Add("D20", "Show or use improperly - Registration, plates, or decal/sticker");
                Add("D21", "Show or use improperly - Registration or title");
                Add("D25", "Use another's driver license ( includes DL, CDL, and Instruction Permit)");
                Add("D26", "Use another's driver license (includes DL, CDL, and Instruction Permit)");
                Add("D27", "Violate limited license conditions");
                Add("D28", "Violate limits of registration (manufacturer, transporter, dealer, farm, antique, etc.)");
                Add("D29", "Violate restrictions of driver license (includes DL, CDL, and Instruction Permit)");
                Add("D35", "Failure to comply with financial responsibility law");
                Add("D36", "Failure to maintain required liability insurance");
                Add("D37", "Failure to pay for damages or make installment payment");
                Add("D38", "Failure to post security or obtain release from liability");
                Add("D39", "Unsatisfied judgment");
                Add("D40", "Failure to appear");
                Add("D41", "Failure to appear for hearing or mandatory appearance");
                Add("D42", "Failure to appear for or complete department investigations");
                Add("D43", "Failure to appear for or complete exam/re-exam");
                Add("D44", "Failure to appear for or complete required courses");
                Add("D45", "Failure to appear for trial or court appearance");
                Add("D50", "Failure to make required payment");
                Add("D51", "Failure to make required payment of child support");
                Add("D52", "Failure to make required payment of fee");
                Add("D53", "Failure to make required payment of fine and costs");
                Add("D54", "Failure to make required payment of tax");
                Add("D55", "Failure to make required payment of toll");
                Add("D65", "Depositing harmful (including injurious and burning) substance on traffic way");
                Add("D66", "Failure to remove harmful substance from traffic way");
                Add("D67", "Littering from a motor vehicle");
                Add("D68", "Throwing from vehicle any harmful substance");
                Add("D70", "Driver's view obstructed");
                Add("D71", "Exceeding hours on duty limitations");
                Add("D72", "Inability to control vehicle");
                Add("D73", "Obscuring, tampering with, or illegally displaying traffic control devices, warning, or instructions");
                Add("D74", "Operating a motor vehicle improperly because of drowsiness");
                Add("D75", "Operating a motor vehicle improperly due to physical or mental disability");
                Add("D76", "Perjury");
                Add("D77", "Sex offense in a motor vehicle");
                Add("DA1", "(Criminal) violation of operating with an alcohol concentration of .08%, or more (FIRST offense)");
                Add("DA2", "(Criminal) violation of operating with an alcohol concentration of .08%, or more (SECOND offense)");
                Add("DA3", " (Criminal) violation of operating with an alcohol concentration of .08%, or more (THIRD offense)");
                Add("DA4", " (Criminal) violation of operating with an alcohol concentration of .08%, or more (FOURTH, or subsequent, offense)");
                Add("DCS", "Operating commercial motor vehicle while privilege to operate a commercial motor vehicle has been suspended");
                Add("DD1", "Driving while under the influence of drugs (FIRST offense)");
                Add("DD2", "Driving while under the influence of drugs (SECOND offense)");
                Add("DD3", "Driving while under the influence of drugs (THIRD offense)");
                Add("DD4", "Driving while under the influence of drugs (FOURTH offense)");
                Add("DD5", "Driving while under the influence of drugs (FIFTH, or subsequent,  offense)");
                Add("DDH", "Driving on divided highways");
                Add("DE", "Defective equipment condition not covered by the codes defined elsewhere");
                Add("DE1", "Operating with defective headlights");
                Add("DE2", "Operating with defective brakes");
                Add("DE3", "Operating with defective muffler or exhaust system");
                Add("DE4", "Operating with defective tires");
                Add("DE5", "Operating with any defective equipment resulting in inability to control vehicle movement properly");
                Add("DEF", "Defective equipment");
                Add("DEL", "(DEALER) Cancellation of dealer's registration");
                Add("DFE", "Driving for employer/employment, Junior Operator violation");
                Add("DFH", "Driving over fire hose prohibited");
                Add("DI", "Driving while intoxicated condition not covered by the codes defined elsewhere");
                Add("DI1", "Driving while under the intoxicating influence of alcohol, narcotics, or pathogenic drugs");
                Add("DI2", "Driving while under the intoxicating influence of medication or other substances not intended to produce intoxication as a result of normal use");
                Add("DI3", "Refusal to submit to test for alcohol after arrest for driving while intoxicated or suspicion of intoxication");
                Add("DI4", "Illegal possession of alcohol or drugs in motor vehicle");
                Add("DI5", "Administrative Per Se");
                Add("DI6", "Impaired");
                Add("DI7", "Driving a commercial motor vehicle while under the influence of alcohol or a controlled substance.");
                Add("DIS", "Failure to display (valid) inspection sticker");
                Add("DKR", "(DEALER) Failure of dealer to keep records");
                Add("DLD", "DLS while suspended or revoked for a violation of Title 23, §1201");
                Add("DLS", "Driving after license/privilege suspended or revoked");
                Add("DLT", "Driving on roadways laned for traffic.");
                Add("DOP", "PEDESTRIAN - Duties of pedestrians");
                Add("DOR", "Opening and closing vehicle doors when unsafe");
                Add("DP", "Failing to display registration plates");
                Add("DP2", "No display of plates (front and rear)");
                Add("DPS", "(DEALER) Failure of dealer to report purchase and sale of vehicle");
                Add("DR", "Driving to the right");
                Add("DRB", "Diversion/Reparative Board recall");
                Add("DRS", "Damaging the road surface");
                Add("DS", "Disability condition not covered by the codes defined elsewhere");
                Add("DS1", "Inability to pass one or more tests required for driver license");
                Add("DS2", "Operating a motor vehicle improperly because of physical or mental disability");
                Add("DS3", "Failure to discontinue operating vehicle after onset of physical or mental disability (including uncontrolled drowsiness)");
                Add("DSL", "Directional signal lamps");
                Add("DSW", "Driving on sidewalk");
                Add("DSZ", "Driving through safety zone");
                Add("DTE", "Driving to endanger");
                Add("DTP", "Failure to obtain/display diesel permit");
                Add("DTR", "Diesel Tax Regulations");
                Add("DUM", "Dealer's use of motor vehicle");
                Add("DUP", "Applied for duplicate operator's license while (civil) DUI action is pending");
                Add("DUT", "Dealers use of temporary number plates restricted");
                Add("DW1", "Driving under influence of liquor, 1st offense, criminal");
                Add("DW2", "Driving under influence of liquor, 2nd offense, criminal");
                Add("DW3", "Driving under influence of liquor, 3rd offense, criminal");
                Add("DW4", "Driving under influence of liquor, 4th offense, criminal");
                Add("DW5", "Driving under influence of liquor, 5th or subsequent offense, criminal");
                Add("DWD", "Driving under the influence of drugs");
                Add("DWI", "Driving while under the influence of intoxicating liquor, criminal");
                Add("DX1", "Alcohol content of .10% or more, 1st offense, criminal");
                Add("DX2", "Alcohol content of .10% or more, 2nd offense, criminal");
                Add("DX3", "Alcohol content of .10% or more, 3rd offense, criminal");
                Add("DX4", "Alcohol content of .10% or more, 4th offense, criminal");
                Add("DX5", "Alcohol content of .10% or more, 5th or subsequent offense, criminal");
                Add("E01", "Operating without equipment as required by law");
                Add("E02", "Operating without brakes as required by law");
                Add("E03", "Operating without HAZMAT safety equipment as required by law");
                Add("E04", "Operating without HAZMAT placards/markings as required by law");
                Add("E05", "Operating without lights as required by law");
                Add("E06", "Operating without school bus equipment as required by law");
                Add("E20", "Use of equipment prohibited by law");
                Add("E21", "Use of colored lights and/or siren prohibited by law");
                Add("E22", "Use of emergency vehicle markings prohibited by law");
                Add("E23", "Use of radar or laser detector prohibited by law");
                Add("E24", "Use of vehicle lights prohibited by law");
                Add("E30", "Defective equipment");
                Add("E31", "Defective brakes");
                Add("E32", "Defective emissions control device");
                Add("E33", "Defective HAZMAT safety devices");
                Add("E34", "Defective lights");
                Add("E35", "Defective or noisy exhaust system or muffler");
                Add("E36", "Defective school bus equipment");
                Add("E37", "Defective tires");
                Add("E50", "Failure to use equipment as required");
                Add("E51", "Failure to use brakes");
                Add("E52", "Failure to use disabled vehicle lights, reflectors, or flares as required");
                Add("E53", "Failure to use HAZMAT safety devices as required");
                Add("E54", "Failure to use headlight dimmer as required");
                Add("E55", "Failure to use lights as required");
                Add("E56", "Failure to use school bus safety equipment as required");
                Add("E57", "Failure to use snow tires or chains as required");
                Add("E70", "Equipment used improperly or obstructed");
                Add("E71", "Brakes used improperly");
                Add("E72", "Emissions control device used improperly or obstructed");
                Add("E73", "Equipment used improperly - making excessive noise");
                Add("E74", "Exhaust system used improperly or obstructed");
                Add("E80", "Failure to correct defects after inspection failure or notice");
                Add("ED1", "False public alarm(s), licensed, first offense");
                Add("ED2", "False public alarm(s), licensed, subsequent offense");
                Add("ED3", "False public alarm(s), underage, first offense");
                Add("ED4", "False public alarm(s), underage, subsequent offense");
                Add("ED5", "False public alarms, unlicensed and 15 years of age or older");
                Add("EDP", "Employee's use of dealer's plates restricted");
                Add("EE", "Emergency exits");
                Add("EFD", "Vehicle emerging from driveway");
                Add("EM", "Equipment misuse condition not covered by the codes defined elsewhere");
                Add("EM1", "Leaving vehicle unattended with engine running");
                Add("EM2", "Overloading vehicle with passengers or cargo");
                Add("EM3", "Towing or pushing vehicle improperly");
                Add("EM4", "Creating unlawful noise with vehicle or accessory");
                Add("EM5", "Failure to dim lights as required");
                Add("EM6", "Using a motor vehicle in connection with illegal activity other than a felony");
                Add("EM7", "Operating or using a vehicle without consent of the owner");
                Add("EPR", "Vehicle entering from private road");
                Add("ER", "Employer responsibilities (CDL)");
                Add("ER1", "Operating without equipment required by law");
                Add("ER2", "Use of equipment prohibited by law");
                Add("ES", "Excessive speed (20 mph or more over the speed limit)");
                Add("ES2", "Exceeding the speed limit (subsequent offense).");
                Add("ESA", "Excessive speed, accident involvement");
                Add("ESC", "Exceeding maximum speed limits");
                Add("ESD", "Excessive speed");
                Add("ESL", "Exceeding the speed limit");
                Add("F01", "Safety equipment not used properly as required");
                Add("F02", "Child or youth restraint not used properly as required");
                Add("F03", "Motorcycle safety equipment not used properly as required");
                Add("F04", "Seat belt not used properly as required");
                Add("F05", "Carrying unsecured passengers in open area of vehicle");
                Add("F06", "Improper operation of or riding on a motorcycle");
                Add("F10", "Exceeding or violating size, weight, or passenger/cargo limits");
                Add("F11", "Exceeding or violating passenger or cargo limits of vehicle/truck");
                Add("F12", "Exceeding or violating size limits of vehicle/truck");
                Add("F13", "Exceeding or violating weight limits of vehicle/truck");
                Add("F14", "Exceeding or violating passenger or cargo limits of motorcycle");
                Add("F15", "Exceeding or violating size limits of road/bridge/tunnel");
                Add("F16", "Exceeding or violating weight limits of road/bridge/tunnel");
                Add("F20", "Failure to weigh vehicle or stop at weight station");
                Add("F21", "No or improper trip permit");
                Add("F22", "No warning for projecting load");
                Add("F23", "Spilling, dragging, unsecured or unsafe load");
                Add("F24", "Violation of excess size/weight permit");
                Add("F30", "Failure to place red flags or flares");
                Add("F31", "Failure to set brake(s)");
                Add("F32", "Non-emergency stop");
                Add("F33", "Parking in a handicap zone");
                Add("F34", "Stopping, standing, or parking: obstructing or impeding traffic");
                Add("F35", "Stopping, standing, or parking where prohibited or improper");
                Add("F40", "Improper vehicle used on roadway");
                Add("F41", "Operate or permit vehicle where prohibited or not authorized");
                Add("F60", "Abandoned vehicle");
                Add("F61", "Alteration of emissions control device");
                Add("F62", "Failed to get VIN");
                Add("F63", "Leaving vehicle unattended with engine running");
                Add("F64", "Opening vehicle door into moving traffic or while vehicle is in motion");
                Add("F65", "Towing or pushing vehicle improperly");
                Add("F66", "Unsafe condition of vehicle (no specified component)");
                Add("FA", "Fatality condition not covered by codes defined elsewhere");
                Add("FA1", "Violation of a motor vehicle law resulting in the death of another person");
                Add("FA2", "Violation of a motor vehicle law resulting in one's own death");
                Add("FA3", "UNKNOWN");
                Add("FAE", "Failure to appear for a special examination");
                Add("FAF", "Failure to pay fine");
                Add("FAM", "Failure to appear in court for a major violation");
                Add("FAP", "Failure to appear in court (non-major violation)");
                Add("FCC", "Failure to carry registration certificate");
                Add("FDC", "(DEALER) Dealer's display violation");
                Add("FE", "Felony condition not covered by the codes defined below");
                Add("FE1", "Using a motor vehicle as the device for committing a felony");
                Add("FE2", "Using a commercial motor vehicle in connection with a felony");
                Add("FE3", "Using a motor vehicle to aid and abet a felon");
                Add("FE4", "Using a commercial motor vehicle in the commission of a felony.");
                Add("FE5", "Using a commercial vehicle in the commission of a felony while transporting hazardous material.");
                Add("FFA", "Following fire apparatus prohibited (within 500 feet)");
                Add("FLR", "Violation of the flare law");
                Add("FNL", "Operating farm tractors or highway equipment without license");
                Add("FO", "Following improperly condition not covered by the codes defined elsewhere");
                Add("FO1", "Following too closely");
                Add("FO2", "Failure of truck to leave sufficient distance for overtaking by other vehicles");
                Add("FO3", "Following emergency vehicle unlawfully");
                Add("FOO", "Failure to obey officer");
                Add("FPE", "Failure to pass special examination");
                Add("FPI", "Failure to provide identity to an enforcement officer");
                Add("FR", "Financial responsibility condition not covered by the codes defined below");
                Add("FR1", "Unsatisified judgement");
                Add("FR2", "Failure to meet requirements of the security following accident provisions of the FR law");
                Add("FR3", "Failure to file future proof of financial responsibility following conviction for violation of motor vehicle law");
                Add("FR4", "Failure to file future proof of financial responsiblity as required under any other provision of the FR law");
                Add("FR5", "Failure to maintain required compulsory liability insurance");
                Add("FRA", "Failure to file an accident report");
                Add("FRC", "Failure to return certificate on sale of vehicle");
                Add("FRI", "Notification of liability insurance information");
                Add("FRL", "Failure to return license");
                Add("FS", "Flashing signals");
                Add("FSB", "Failure to use seat belts");
                Add("FSL", "Failure to stop for a light");
                Add("FSO", "Authority of enforcement officer");
                Add("FSR", "Failure to submit eye/medical report");
                Add("FTC", "Following too closely");
                Add("FTT", "Registration of farm tractors   trailers");
                Add("FYB", "Failure to yield to blind person");
                Add("FYE", "Failure to yield to emergency vehicle");
                Add("FYL", "Vehicle turning left");
                Add("FYP", "Failure to yield to pedestrian");
                Add("FYY", "Failure to yield right of way");
                Add("GL", "Grand larceny of motor vehicle");
                Add("GN", "Grossly negligent operation (first offense)");
                Add("GN2", "Grossly negligent operation (subsequent offense)");
                Add("GNF", "Grossly negligent operation (fatality resulting)");
                Add("GNI", "Grossly negligent operation w/serious bodily injury");
                Add("HEC", "Highways; emergency closure");
                Add("HH", "PEDESTRIAN - Hitch-hiking");
                Add("HM1", "Commercial vehicle haz-mat violation, group #1");
                Add("HM2", "Commercial vehicle haz-mat violation, group #2");
                Add("HM3", "Commercial vehicle haz-mat violation, group #3");
                Add("HMA", "Hazardous Material, Air");
                Add("HMH", "Hazardous Material, Highway");
                Add("HMM", "Commercial vehicle haz-mat violation, miscellaneous");
                Add("HMR", "Hazardous material, railway");
                Add("HMW", "Hazardous material, water");
                Add("HO", "Habitual offender");
                Add("HP", "Handicap parking");
                Add("HR", "Hit and run condition not covered by the codes defined elsewhere");
                Add("HR1", "Failure to stop and render aid after involvement in accident resulting in bodily injury");
                Add("HR2", "Failure to stop and reveal identity after involvement in accident resulting in property damage only");
                Add("HR3", "Leaving the scene of an accident after providing aid or identity but before arrival of police");
                Add("HR4", "Evading arrest by fleeing the scene of citation or roadblock");
                Add("HR5", "Evading arrest by extinguishing lights (when lights required)");
                Add("HR6", "Leaving the scene of an accident involving a commercial motor vehicle operated by such person.");
                Add("HRR", "Failure to file reports");
                Add("HS", "Hand signals");
                Add("HUB", "Highway use by an out-of-state bus");
                Add("HUF", "Failure to keep records");
                Add("HUP", "No highway use permit");
                Add("HUR", "Violation of regulations");
                Add("HV", "Conviction of multiple serious offenses");
                Add("IA", "Involved in an accident");
                Add("IAF", "Involved in an accident, fatality resulting");
                Add("IB1", "Illegally engaged in business of buying/selling/offering for sale motor vehicles (first offense)");
                Add("IB2", "Illegally engaged in business of buying/selling/offering for sale motor vehicles (subsequent offense)");
                Add("IDS", "Interference with devices or signals");
                Add("IES", "Excessive speed (20 over)");
                Add("IFR", "Impersonating another in an application, or aiding an applicant by false representation");
                Add("IH", "Improper handling of a motor vehicle");
                Add("IHA", "Improper handling of a motor vehicle, accident resulting");
                Add("IHH", "PEDESTRIAN - Hitch-hiking (on interstate highway)");
                Add("IIE", "Impersonating a DMV Inspector or Examiner");
                Add("IL", "Improper lane condition not covered by the codes defined elsewhere");
                Add("IL1", "Improper lane changing");
                Add("IL2", "Failure to keep in proper lane");
                Add("IL3", "Ran off road");
                Add("IL4", "Driving on road shoulder, in ditch, or on sidewalk");
                Add("IL5", "Making improper entrance to or exit from traffic way");
                Add("INS", "No insurance");
                Add("IOP", "Inspection of permits (issued by commissioner of DMV)");
                Add("IP", "Improper person");
                Add("IR", "Illumination required");
                Add("IRM", "Illumination required on motorcycles");
                Add("IRV", "Violation of interstate regulations (except speeding)");
                Add("IS", "Excessive speed on interstate highay (20 mph or more over speed limit)");
                Add("ISC", "Commercial motor vehicle being operated at a speed of 15 MPH (or more) over the speed limit on an interstate/limited access/controlled access highway");
                Add("ISL", "Speeding on interstate highway (1-19 mph over speed limit)");
                Add("IWT", "Illegal waste transport");
                Add("JNL", "Rights under junior license");
                Add("JR1", "Persons under 18/alcohol concentration of .02% or more, 1st offense, civil violation");
                Add("JR2", "Persons under 18/alcohol concentration of .02% or more, subsequent offense, civil violation");
                Add("JRP", "Junior Operator points accumulation recall");
                Add("JRR", "Persons under 18/refusal to submit to BAC test, civil violation");
                Add("JRS", "Persons under 18/refusal to submit to BAC test, subsequent, civil violation");
                Add("JW", "PEDESTRIAN - crossing except at crosswalks");
                Add("LAL", "(LOCAL) Over the axle limit (T. 23, §1391a(d))");
                Add("LAS", "(LOCAL) Excessive speed, accident involvement");
                Add("LBK", "Limitations on backing");
                Add("LBR", "(LOCAL) Basic rule");
                Add("LCM", "(LOCAL) Construction and maintenance equipment (T. 23, §1391a(d))");
                Add("LCS", "Lane control signals");
                Add("LD", "Locking device");
                Add("LDP", "Loaning dealer's number plates prohibited");
                Add("LEM", "(LOCAL) Exceeding maximum speed limits");
                Add("LES", "(LOCAL) Excessive speed");
                Add("LEW", "(LOCAL) Permit to operate in excess of weight limits (T. 23, §1391a(d))");
                Add("LI", "Littering condition not covered by the codes defined elsewhere");
                Add("LI1", "Depositing injurious or harmful substance on traffic way");
                Add("LI2", "Throwing from vehicle any burning or smoldering substance");
                Add("LI3", "Littering from a motor vehicle");
                Add("LIF", "Refusal to submit to evidentiary test of BAC, third or subsequent offense (life revocation)");
                Add("LIT", "(Title 24) Throwing, depositing and dumping refuse (littering from a motor vehicle)");
                Add("LK", "Lights (what kind shall be installed)");
                Add("LLL", "(LOCAL) Special local highway/bridge limits (T. 23, §1391a(d))");
                Add("LNL", "Limitation on number of driver licenses (CDL)");
                Add("LNO", "Night operation (of other vehicles)");
                Add("LOG", "Log book");
                Add("LOH", "(LOCAL) Over legal height");
                Add("LOL", "(LOCAL) Over legal length");
                Add("LOP", "Limitations on passing");
                Add("LOT", "(LOCAL) Overloaded truck (T. 23, §1391a(d))");
                Add("LOV", "(LOCAL) Operation of over-weight vehicles (T. 23, §1391a(d))");
                Add("LOW", "(LOCAL) Over legal width");
                Add("LP", "Loaning number plates");
                Add("LPC", "Loads on passenger cars");
                Add("LRL", "(LOCAL) Gross limits on highways (T. 23, §1391a(d))");
                Add("LSA", "Leaving the scene of an accident");
                Add("LSB", "(LOCAL) Special speed restrictions (bridge)");
                Add("LSL", "(LOCAL) Special speed limitations");
                Add("LSV", "(LOCAL) Slow-moving vehicle");
                Add("LTP", "Loaned transporter plates prohibited");
                Add("LTS", "Head or rear light violation");
                Add("LVO", "Lights on vehicles other than motor vehicles");
                Add("M01", "Failure to obey");
                Add("M02", "Failure to obey barrier");
                Add("M03", "Failure to obey construction or maintenance zone markers");
                Add("M04", "Failure to obey flagger");
                Add("M05", "Failure to obey lane markings or signal");
                Add("M06", "Failure to obey motor carrier rules/regulations");
                Add("M07", "Failure to obey pedestrian control device");
                Add("M08", "Failure to obey police or peace officer");
                Add("M09", "Failure to obey railroad crossing restrictions");
                Add("M10", "Failure to obey railroad gates, signs, or signals");
                Add("M11", "Failure to obey restricted lane");
                Add("M12", "Failure to obey safety zone");
                Add("M13", "Failure to obey school crossing guard");
                Add("M14", "Failure to obey sign or traffic control device");
                Add("M15", "Failure to obey stop sign");
                Add("M16", "Failure to obey traffic signal or light");
                Add("M17", "Failure to obey traffic sign");
                Add("M18", "Failure to obey warning light or flasher");
                Add("M19", "Failure to obey yield sign");
                Add("M25", "Failure to stop - basic rule at unsigned intersection or when entering roadway from private driveway, alley, etc.");
                Add("M30", "Following improperly");
                Add("M31", "Failure to leave sufficient distance for overtaking by other vehicles");
                Add("M32", "Following emergency vehicle unlawfully");
                Add("M33", "Following fire equipment unlawfully");
                Add("M34", "Following too closely");
                Add("M40", "Improper lane or location");
                Add("M41", "Failure to keep in proper lane");
                Add("M42", "Improper or erractic (unsafe) lane changes");
                Add("M43", "Ran off road");
                Add("M44", "Improper lane or location - crossover");
                Add("M45", "Improper lane or location - crosswalk");
                Add("M46", "Improper lane or location - entrance/exit ramp or way");
                Add("M47", "Improper lane or location - in bicycle lane");
                Add("M48", "Improper lane or location - in occupied lane");
                Add("M49", "Improper lane or location - in HOV or restricted lane");
                Add("M50", "Improper lane or location - limited access highway");
                Add("M51", "Improper lane or location - median");
                Add("M52", "Improper lane or location - not on National Network");
                Add("M53", "Improper lane or location - not on route authorized by permit");
                Add("M54", "Improper lane or location - not on truck route");
                Add("M55", "Improper lane or location - on rail or streetcar tracks");
                Add("M56", "Improper lane or location - on fire hose");
                Add("M57", "Improper lane or location - oncoming traffic lane");
                Add("M58", "Improper lane or location - road shoulder, ditch or sidewalk");
                Add("M60", "Improper lane or location - slower vehicle lane");
                Add("M61", "Improper lane or location - straddling center line(s)");
                Add("M62", "Improper lane or location - travelling in turn (or center) lane");
                Add("M70", "Improper passing");
                Add("M71", "Passing in violation of posted sign or pavement marking");
                Add("M72", "Passing in violation of opposite directions restriction");
                Add("M73", "Passing on wrong side");
                Add("M74", "Passing on hill or curve");
                Add("M75", "Passing school bus displaying warning not to pass");
                Add("M76", "Passing where prohibited");
                Add("M77", "Passing with insufficient distance or visibility");
                Add("M80", "Reckless, careless, or negligent driving");
                Add("M81", "Careless driving");
                Add("M82", "Inattentive driving");
                Add("M83", "Negligent driving");
                Add("M84", "Reckless driving");
                Add("MCA", "Minor (under-age) person consumed alcoholic beverage, first offense");
                Add("MDP", "Use of dealer's number plates by others than a dealer");
                Add("MEP", "No goggles or windshield (motorcycle)");
                Add("MEQ", "Footrest and handlebars (MOTORCYCLE)");
                Add("MES", "Exceeding speed limit traveling 60 mph or more and at least 30 mph in excess of limit");
                Add("MFC", "Minor (under-age) person failure to complete alcohol screening/counseling/therapy");
                Add("MFT", "Minor (under-age) person failure of timely completion of other diversion conditions");
                Add("MIC", "Any moving violation not covered by a specific code");
                Add("MIS", "Any suspension not covered by a specific code");
                Add("MLT", "Operating motorcycles on roadways laned for traffic (properly)");
                Add("MP", "Misuse of plates");
                Add("MPA", "Minor (under-age) person in possession of alcoholic beverage, first offense");
                Add("MPF", "Misuse of farm registration");
                Add("MR", "Misrepresentation condition not covered by the codes defined elsewhere");
                Add("MR1", "Misrepresentation of identity or other facts to obtain a driver license (If registration or title involved see RT)");
                Add("MR2", "Displaying a driver license which is invalid because of alteration, counterfeiting, or withdrawal (revocation, suspension, etc)");
                Add("MR3", "Displaying the driver license of another person");
                Add("MR4", "Loaning a driver license");
                Add("MR5", "Obtaining or applying for a duplicate driver licensing during withdrawal");
                Add("MR6", "Misrepresentation of identity or other facts to avoid arrest or prosecution");
                Add("MRA", "Minor (under-age) person misrepresenting age to procure alcoholic beverage, first offense");
                Add("MS", "Miscellaneous condition not covered by the codes defined elsewhere");
                Add("MS1", "Starting improperly from a parked position");
                Add("MS2", "Improper backing");
                Add("MS3", "Opening vehicle closure (door) into moving traffic or while vehicle is in motion");
                Add("MS4", "Crossing fire hose with vehicle");
                Add("MS5", "Sex offense in a motor vehicle");
                Add("MS6", "Unsafe operation of vehicle.");
                Add("MT1", "Special purpose truck misuse (first offense)");
                Add("MT2", "Special purpose truck misuse (subsequent offense in 12 months)");
                Add("MTM", "Motor truck, mirror required");
                Add("MV2", "Minor (under-age) person subsequent violation of T. 7, §656 or T. 7, §657");
                Add("N01", "Failure to yield right of way (FTY ROW)");
                Add("N02", "FY ROW to animal rider or animal-drawn vehicle");
                Add("N03", "FTY ROW to cyclist");
                Add("N04", "FTY ROW to emergency vehicle (i.e. ambulance, fire equipment, police, etc.)");
                Add("N05", "FTY ROW to funeral pocession, procession or parade");
                Add("N06", "FTY ROW to other vehicle");
                Add("N07", "FTY ROW to overtaking vehicle");
                Add("N08", "FTY ROW to pedestrian (includes handicapped or blind)");
                Add("N09", "FTY ROW to school bus");
                Add("N20", "FTY ROW at crosswalk");
                Add("N21", "FTY ROW at rotary");
                Add("N22", "FTY ROW at stop sign");
                Add("N23", "FTY ROW at traffic sign");
                Add("N24", "FTY ROW at traffic signal");
                Add("N25", "FTY ROW at yield sign");
                Add("N26", "FTY ROW at yield sign");
                Add("N30", "FTY ROW when warning displayed on other vehicle");
                Add("N31", "FTY ROW when turning");
                Add("N40", "Failure to use or improper signal");
                Add("N41", "Failure to cancel directional signals");
                Add("N42", "Failure to signal intention to pass");
                Add("N43", "Failure to signal lane change or turn");
                Add("N44", "Giving wrong signal");
                Add("N50", "Improper turn");
                Add("N51", "Improper method of turning");
                Add("N52", "Improper position for turning");
                Add("N53", "Making improper left turn");
                Add("N54", "Making improper right turn");
                Add("N55", "Making improper turn around (not U turn)");
                Add("N56", "Making improper U turn");
                Add("N60", "Driving wrong way");
                Add("N61", "Driving wrong way at rotary intersection");
                Add("N62", "Driving wrong way on divided highway");
                Add("N63", "Driving wrong way on one way street or road");
                Add("N70", "Driving on wrong side");
                Add("N71", "Driving on wrong side of divided highway");
                Add("N72", "Driving on wrong side of undivided street or road");
                Add("N80", "Coasting (operating with gears disengaged)");
                Add("N81", "Clinging to other vehicles");
                Add("N82", "Improper backing");
                Add("N83", "Improper starting");
                Add("N84", "Unsafe operation");
                Add("NAC", "Notification of change of name or address");
                Add("NAK", "NRVC, Alaska");
                Add("NAL", "NRVC, Alabama");
                Add("NAR", "NRVC, Arkansas");
                Add("NAZ", "NRVC, Arizona");
                Add("NCA", "NRVC, California");
                Add("NCB", "Insufficient cross-binders, or insecure load");
                Add("NCO", "NRVC, Colorado");
                Add("NCT", "NRVC, Connecticut");
                Add("NDC", "NRVC, District of Columbia");
                Add("NDE", "NRVC, Delaware");
                Add("NE2", "Negligent operation (subsequent offense)");
                Add("NEF", "Negligent operation (fatality resulting)");
                Add("NEG", "Negligent Driving");
                Add("NFL", "NRVC, Florida");
                Add("NGA", "NRVC, Georgia");
                Add("NH", "No helmets (MOTORCYCLE)");
                Add("NHI", "NRVC, Hawaii");
                Add("NIA", "NRVC, Iowa");
                Add("NID", "NRVC, Idaho");
                Add("NIL", "NRVC, Illinois");
                Add("NIN", "NRVC, Indiana");
                Add("NKS", "NRVC, Kansas");
                Add("NKY", "NRVC, Kentucky");
                Add("NL", "No operator's license");
                Add("NLA", "NRVC, Louisiana");
                Add("NLP", "No learner's permit");
                Add("NMA", "NRVC, Massachusetts");
                Add("NMD", "NRVC, Maryland");
                Add("NME", "NRVC, Maine");
                Add("NMI", "NRVC, Michigan");
                Add("NMN", "NRVC, Minnesota");
                Add("NMO", "NRVC, Missouri");
                Add("NMS", "NRVC, Mississippi");
                Add("NMT", "NRVC, Montana");
                Add("NNC", "NRVC, North Carolina");
                Add("NND", "NRVC, North Dakota");
                Add("NNE", "NRVC, Nebraska");
                Add("NNH", "NRVC, New Hampshire");
                Add("NNJ", "NRVC, New Jersey");
                Add("NNM", "NRVC, New Mexico");
                Add("NNV", "NRVC, Nevada");
                Add("NNY", "NRVC, New York");
                Add("NOH", "NRVC, Ohio");
                Add("NOK", "NRVC, Oklahoma");
                Add("NOR", "NRVC, Oregon");
                Add("NP1", "Operation of over-size vehicle with no permit (first offense)");
                Add("NP2", "Operation of over-size vehicle with no permit (subsequent offense in 24 months)");
                Add("NP3", "Operation of oversize vehicle with no permit - subsequent offense in 24 months");
                Add("NPA", "NRVC, Pennsylvania");
                Add("NPZ", "No passing zones");
                Add("NR", "Operating an unregistered vehicle");
                Add("NRD", "Notification required by driver (CDL)");
                Add("NRI", "NRVC, Rhode Island");
                Add("NRT", "Registration of motor trucks (VT reg)");
                Add("NRV", "(Generic) Non-Resident Violator Compact action");
                Add("NSC", "NRVC, South Carolina");
                Add("NSD", "NRVC, South Dakota");
                Add("NTN", "NRVC, Tennessee");
                Add("NTX", "NRVC, Texas");
                Add("NUT", "NRVC, Utah");
                Add("NVA", "NRVC, Virginia");
                Add("NWA", "NRVC, Washington");
                Add("NWI", "NRVC, Wisconsin");
                Add("NWV", "NRVC, West Virginia");
                Add("NWY", "NRVC, Wyoming");
                Add("OAL", "Over the axle limit");
                Add("OBL", "Special limits for bridges and highways");
                Add("OCA", "Aggravated operation without consent of owner");
                Add("OCD", "Person operating a motor vehicle with an open alcoholic beverage container on a highway");
                Add("OCF", "Out-of-state carless   negligent driving, fatality resulting");
                Add("ODI", "Out-of-state DWI");
                Add("OEI", "Operator: Equipment and Inspection (FOR SCHOOL BUSES)");
                Add("OGC", "Heavy equipment operation at railroad grade crossings");
                Add("OLF", "Obtained license fraudulently (revocation)");
                Add("OLH", "Over the legal height of vehicle");
                Add("OLL", "Over-length vehicle");
                Add("OLS", "Out-of-state leaving the scene of an accident");
                Add("OLT", "Overloaded truck");
                Add("OLW", "Overwidth vehicle");
                Add("OOC", "Operating without the owner's consent");
                Add("OOS", "Commercial vehicle out-of-service violation");
                Add("OOV", "Operation of over-weight vehicles");
                Add("ORL", "Gross limits on highways");
                Add("ORR", "One-way roadways and rotaries");
                Add("OS1", "Violation of out-of-service order, first offense");
                Add("OS2", "Violation of out-of-service order, second offense");
                Add("OS3", "Violation of out-of-service order, third or subsequent offense");
                Add("OS4", "Violation of out-of-service order while transporting hazardous materials and/or 15 (or more) passengers, including the driver, first offense");
                Add("OS5", "Violation of out-of-service order while transporting hazardous materials and/or 15 (or more) passengers, including the driver, second or subsequent offense");
                Add("OSC", "Operating after suspension/revocation/refusal, civil violation");
                Add("OSI", "Out-of-state insurance");
                Add("OSX", "Employer's violation of an out-of-service order, or employer who knowingly requires or permits a driver to violate or fail to comply with an out-of-service order");
                Add("OWP", "Operating unregistered motor vehicles without permit");
                Add("OWS", "Obstructing windshields");
                Add("PA", "Passing condition not covered by the codes defined elsewhere");
                Add("PA1", "Pass where prohibited by posted signs, pavement markings, or on hill or curve");
                Add("PA2", "Passing on the wrong side");
                Add("PA3", "Passing with insufficient distance allowed for other vehicles or with inadequate visibility");
                Add("PA4", "Passing school bus taking on or discharging passengers or displaying warning not to pass");
                Add("PA5", "Failure to signal intention to pass");
                Add("PA6", "Failure to yield to overtaking vehicle");
                Add("PAB", "Performance ability of brakes");
                Add("PAC", "Pending accident investigation");
                Add("PAL", "Perjury in applying for a license");
                Add("PAR", "Perjury in applying for a registration");
                Add("PAV", "Passenger age violation");
                Add("PB", "Passing barrier (Closed highways - restricted travel)");
                Add("PC", "Protested check (written to DMV)");
                Add("PCC", "PEDESTRIAN - crossing except at crosswalks, pedestrians to use right half of crosswalks");
                Add("PCR", "PEDESTRIAN - Pedestrians on roadways");
                Add("PCS", "PEDESTRIAN - Pedestrian control signals");
                Add("PD", "Unresolved physical disability preventing safe operation of a motor vehicle");
                Add("PDI", "Permitting Driving while intoxicated");
                Add("PDR", "Permitting driving while license revoked");
                Add("PDS", "Permitting driving while license under suspension");
                Add("PER", "Permitting illegal operation of a motor vehicle");
                Add("PEW", "Permit to operate in excess of weight limits");
                Add("PFA", "Pending investigation of a fatal accident");
                Add("PGH", "Putting glass, etc. on highways prohibited");
                Add("PKR", "Stopping, standing, or parking in restricted areas");
                Add("PL", "Possession of license");
                Add("PM1", "Category I violation of 1401 regarding contents of permit");
                Add("PM2", "Category II violation of 1401 regarding contents of permit");
                Add("PNA", "Plates not assigned");
                Add("PNL", "Permitting operation without a license");
                Add("PO", "Possession");
                Add("PO1", "Possession of alcohol under age 21");
                Add("PO2", "Possession of tobacco under age 21");
                Add("POD", "Passing vehicles in opposite direction");
                Add("POL", "Passing on the left");
                Add("POR", "Passing on right");
                Add("PR", "Passenger restrictions, Junior Operator violation");
                Add("PRA", "Persons riding animals");
                Add("PRK", "Parking regulations");
                Add("PRW", "Pedestrian right of way in crosswalks (drivers to exercise due care)");
                Add("PSB", "Passing a stopped school bus");
                Add("PT", "Delinquent poll tax");
                Add("PT1", "Privilege to operate (other than diesel tax reports)");
                Add("PTC", "Points suspension (changed)");
                Add("PTO", "Privilege to operate");
                Add("PTS", "Points Suspension");
                Add("PU", "Non-payment of purchase and use tax");
                Add("PV1", "Operation of over-size vehicle in violation of permit limitations (first offense)");
                Add("PV2", "Operation of over-size vehicle in violation of permit limitations (subsequent offense in 24 months)");
                Add("PV3", "Operation of oversize vehicle in violation of permit limitations - 3rd or subsequent offense within 24 months");
                Add("RAR", "Restricted access roadways");
                Add("RBI", "BICYCLE - Riding on bicycle improperly");
                Add("RD", "Reckless driving");
                Add("RDP", "Return of number plates by dealer");
                Add("RE2", "(CRIMINAL) Refusal to submit to evidentiary test (one previous conviction of Title 23, §1201)");
                Add("RE3", "(CRIMINAL) Refusal to submit to evidentiary test (previous convictions of Title 23, §1201)");
                Add("RED", "Red reflector on wood splitters and pole dinkeys");
                Add("REF", "(CRIMINAL) Refusal to submit to evidentiary test of BAC (accident involvement)");
                Add("RK", "Recklesss, careless, or negligent driving  condition not covered by the codes defined elsewhere");
                Add("RK1", "Heedless, willful, wanton, or reckless disregard of the rights or safety of others in operating a motor vehicle, endangering persons or property");
                Add("RK2", "Operating a motor vehicle without the exercise of care and caution required to avoid danger to persons or property");
                Add("RK3", "Transporting hazardous substance without required safety devices or precautions");
                Add("RK4", "Coasting or operating with gears disengaged");
                Add("RL1", "Failure to return rented/leased motor vehicle within 72 hrs. (first offense)");
                Add("RL2", "Failure to return rented/leased motor vehicle within 72 hrs. (subsequent offense)");
                Add("RMC", "Riding on motorcycles (properly)");
                Add("RNL", "Restricted license");
                Add("ROL", "Renting/owning/leasing a vehicle after issuance of immobilization/forfeiture order");
                Add("ROO", "Refusal to obey an officer");
                Add("RPL", "Restrictions (Prohibited lights)");
                Add("RR", "Required reports, apperances, or documents condition not covered by the codes defined elsewhere");
                Add("RR1", "Failure to file report of accident as required");
                Add("RR2", "Failure to appear for hearing or trial");
                Add("RR3", "Failure to surrender driver license, registration or title documents as required");
                Add("RR4", "Failure to keep driver license or registration certificates in possession while driving or in vehicle as required");
                Add("RR5", "Operating a motor vehicle with registration plates missing, defaced, or obscured");
                Add("RRC", "Railroad grade crossings");
                Add("RRL", "Refusal to weigh vehicles or remove load");
                Add("RSS", "Refusal to stop on signal");
                Add("RSV", "Report of theft, recovery of unclaimed vehicle");
                Add("RT", "Registration and titling condition not covered by the codes defined elsewhere");
                Add("RT1", "Operating a vehicle without registering it as required");
                Add("RT2", "Operating with expired registration");
                Add("RT3", "Misrepresentation of identity or other facts to obtain a vehicle registration or title");
                Add("RT4", "Displaying a registration or title which is invalid because of alteration, counterfeiting, or withdrawal (revocation, suspension, etc.)");
                Add("RTP", "Riding in trailer coaches ( Prohibited)");
                Add("RTT", "Rubber tires on trucks (Required)");
                Add("RV", "Repeated violations condition not covered by the codes defined elsewhere");
                Add("RV1", "Recurrence of violations required mandatory action of the licensing authority as specified by law");
                Add("RV2", "Accumulation of violations resulting in mandatory action of the licensing authority because of a statutory point system");
                Add("RV3", "Accumulation of violations resulting in discretionary action by the licensing authority");
                Add("RV4", "Committing serious traffic violation involving a commercial motor vehicle operated by such person.");
                Add("RW", "Right of way condition not covered by the codes defined elsewhere");
                Add("RW1", "Failure to yield right of way to emergency or other authorized vehicle");
                Add("RW2", "Failure to yield right of way at yield sign, after stop sign, or when emerging from private traffic way");
                Add("RW3", "Failure to yield right of way in manner required at unsigned intersection");
                Add("RW4", "Failure to yield right of way to pedestrian, animal rider, or animal-drawn vehicle as required");
                Add("RW5", "Failure to yield to school bus as required");
                Add("S00", "Speeding (1-10 mph over speed limit)");
                Add("S01", "01-05Speed limit (detail optional)");
                Add("S02", "Speeding (11-20 mph over speed limit)");
                Add("S03", "Speeding (21-30 mph over speed limit)");
                Add("S04", "Speeding (31 or more mph over speed limit)");
                Add("S05", "Operate a commercial motor vehicle 15-20 MPH above the posted speed limit");
                Add("S06", "06-10Speed limit (detail optional)");
                Add("S11", "11-15Speed Limit (detail optional)");
                Add("S15", "Speeding 15 mph or more above speed limit (detail optional)");
                Add("S16", "16-20Speed limit (detail optional)");
                Add("S21", "21-25Speed limit (detail optional)");
                Add("S26", "26-30Speed limit (detail optional)");
                Add("S31", "31-35  Speed limit (detail optional)");
                Add("S36", "36-40Speed limit (detail optional)");
                Add("S41", "41+  Speed limit (detail optional)");
                Add("S50", "Speeding in a school zone (detail optional)");
                Add("S51", "01-10Speed limit (detail optional)");
                Add("S61", "11-20Speed limit (detail optional)");
                Add("S71", "21-30Speed limit (detail optional)");
                Add("S81", "31-40Speed limit (detail optional)");
                Add("S91", "41+Speed limit (detail optional)");
                Add("S92", "Speeding - Speed limit and actual speed (detail required)");
                Add("S93", "Speeding");
                Add("S94", "Prima Facie speed violation or driving too fast for conditions");
                Add("S95", "Speed contest (racing) on road open to traffic");
                Add("S96", "Speed less than minimum");
                Add("S97", "Operating at erratic or suddenly changing speeds");
                Add("S98", "Speeding on freeway (\"wasting fuel\")");
                Add("S99", "Speeding in a school zone");
                Add("SA", "Controlled Substances Act violation");
                Add("SAF", "Failure to provide instruction in safe riding practices (school bus)");
                Add("SB1", "(School bus driver) criminal refusal to submit to evidentiary test, 1st offense");
                Add("SB2", "(School bus driver) criminal refusal to submit to evidentiary test, 2nd offense");
                Add("SB3", "(School bus driver) criminal refusal to submit to evidentiary test, 3rd/subsequent offense");
                Add("SBD", "School bus door not opened");
                Add("SBE", "Failure to identify, equip and maintain (school bus)");
                Add("SBL", "School bus driver failure to use flashing signal lamps");
                Add("SC", "Signs and control devices condition not covered by the codes defined elsewhere");
                Add("SC1", "Failure to follow instructions of police officer");
                Add("SC2", "Failure to obey traffic instructions stated on traffic sign or shown by traffic control device");
                Add("SC3", "Passing through or around barrier positioned to prohibit or channel traffic");
                Add("SC4", "Failure to observe warnings or instructions on vehicle properly displaying them");
                Add("SC5", "Failure to observe safety area");
                Add("SC6", "Obscuring, tampering with, or illegally displaying traffic control devices, warning, or instructions");
                Add("SCL", "Sirens and colored lamps");
                Add("SD", "School dropout minor");
                Add("SD1", "School dropout prior to 18th birthday");
                Add("SDE", "Additional equipment (for school buses)");
                Add("SEL", "Sealed record");
                Add("SEV", "Selling/encumbering vehicle prohibited");
                Add("SG", "Safety glass (cars shall have)");
                Add("SGC", "Certain vehicles must stop at railroad grade crossings");
                Add("SI", "Signaling intentions condition not covered by the codes defined elsewhere");
                Add("SI1", "Failure to signal intention to change vehicle direction or to reduce speed suddenly");
                Add("SI2", "Giving wrong signal");
                Add("SI3", "Failure to cancel directional signals after executing maneuver");
                Add("SIG", "Signals required");
                Add("SL", "Securing loads");
                Add("SL1", "(LOCAL) Speeding (1-10 mph over speed limit)");
                Add("SL2", "(LOCAL) Speeding (11-20 mph over speed limit)");
                Add("SL3", "(LOCAL) Speeding (21-30 mph over speed limit)");
                Add("SL4", "(LOCAL) Speeding (31 or more mph over speed limit)");
                Add("SL5", "(LOCAL) Operate a commercial motor vehicle 15-20 MPH above the posted speed limit");
                Add("SLL", "Special local highway/bridge limits");
                Add("SMV", "Slow-moving vehicle");
                Add("SNO", "Depositing snow onto or across certain highways");
                Add("SO", "Special occasions (town ordinance)");
                Add("SOC", "Commercial motor vehicle being operated at a speed of 15 MPH (or more) over the speed limit - special occasions (town ordinance)");
                Add("SOE", "Optional equipment (for school buses)");
                Add("SP", "Speeding condition not covered by the codes defined elsewhere");
                Add("SP1", "Contest racing on public traffic way");
                Add("SP2", "Prima Facie speed violation or driving too fast for conditions");
                Add("SP3", "Speed in excess of posted maximum");
                Add("SP4", "Speed less than posted minimum");
                Add("SP5", "Operating at erratic or suddenly changing speeds");
                Add("SP6", "(Commercial driver) Operating commercial vehicle 15 mph (or more) above posted speed limit");
                Add("SPL", "Title 29, violation in State of Garnonor parking lot");
                Add("SPV", "Starting parked vehicles");
                Add("SR", "Court requested action");
                Add("SRR", "School bus signal lamps lighted at railroad grade crossings");
                Add("SS", "Failing to stop at a stop sign");
                Add("SSB", "Special speed limitations (bridge)");
                Add("SSD", "Smokescreen device (prohibited)");
                Add("SSL", "Special speed limitations");
                Add("SSM", "Unauthorized signs, signals or markings");
                Add("STR", "Failure of transporter to return registration certificate/plates");
                Add("SUP", "Suspension for non-payment of child support, Title 15.");
                Add("T13", "Unknown violation of Title 13 amended to a DMV violation");
                Add("TCD", "Traffic control devices (failure to obey)");
                Add("TCS", "Traffic control signals (failure to obey)");
                Add("TFE", "Trailer coaches (fire extinguisher required)");
                Add("TI", "Turning at intersections");
                Add("TID", "Tampered with immobilization device or mobilized vehicle subject to an immobilization order");
                Add("TIV", "Vehicle title violation");
                Add("TKR", "Transporter required to keep written records");
                Add("TL", "Tail lights (required)");
                Add("TMD", "Trespass by motor vehicle (with damage caused)");
                Add("TMT", "Number of trailers");
                Add("TMV", "Trespass by motor vehicle (no damage caused)");
                Add("TNP", "Limitation of use of temporary number plates");
                Add("TO2", "Title 7, failure to pay penalty for selling/furnishing tobacco product(s) to a minor - licensed individual, SECOND/SUBSEQUENT OFFENSE");
                Add("TOB", "Title 7, failure to pay penalty for selling/furnishing tobacco product(s) to a minor - licensed individual, FIRST OFFENSE");
                Add("TP", "Turning prohibited");
                Add("TPD", "Failure to destroy temporary plates");
                Add("TR", "Refusal to chemical test, 1st offense (criminal)");
                Add("TR2", "Refusal of chemical test, 2nd offense (criminal)");
                Add("TR3", "Refusal of chemical test, 3rd offense (criminal)");
                Add("TR4", "Refusal of chemical test, 4th offense (criminal)");
                Add("TR5", "Refusal of chemical test, 5th or subsequent offense (criminal)");
                Add("TSC", "Trailer coaches - safety chain required");
                Add("TU", "Turn condition not covered by the codes defined elsewhere");
                Add("TU1", "Making right turn from left turn lane");
                Add("TU2", "Making left turn from right turn lane");
                Add("TU3", "Making improper turn");
                Add("TV", "Television installed");
                Add("U01", "Fleeing or evading police or roadblock");
                Add("U02", "Resisting arrest");
                Add("U03", "Using a motor vehicle in connection with a felony (not traffic offense)");
                Add("U04", "Using a motor vehicle in connection with a misdemeanor (not traffic offense)");
                Add("U05", "Using a motor vehicle to aid and abet a felon");
                Add("U06", "Vehicular assault");
                Add("U07", "Vehicular homicide");
                Add("U08", "Vehicular manslaughter");
                Add("U20", "Damaging or tampering with vehicle");
                Add("U21", "Illegal operation of emergency vehicle");
                Add("U22", "Odometer tampering");
                Add("U23", "Receiving or disposing of stolen vehicle or its parts");
                Add("U24", "Removal, falsification, or unauthorized VIN or registration plate");
                Add("U25", "Unauthorized use of a vehicle or taking a vehicle without owner consent");
                Add("U26", "Vehicle Theft");
                Add("U30", "Violation resulting in accident");
                Add("U31", "Violation resulting in fatal accident");
                Add("U32", "Violation in personal injury accident");
                Add("U33", "Violation resulting in property damage accident");
                Add("UD", "Use of drugs");
                Add("UFL", "Use of flares");
                Add("UJ", "Unsatisfied judgement");
                Add("UL", "Use of liquor");
                Add("UMV", "Unattended motor vehicle");
                Add("UTP", "Use of transporter plates restricted");
                Add("VES", "Excessive speed - local ordinance (20 mph or more over speed limit)");
                Add("VIN", "Possession of motor vehicle w/serial or motor numbers defaced");
                Add("VLP", "Stopping prohibited (in restricted areas)");
                Add("VLR", "Violation of a law of the road");
                Add("VNI", "Vehicle not inspected");
                Add("VO", "Violation of a local ordinance");
                Add("VR", "Violation of restriction condition not covered by the codes defined elsewhere");
                Add("VR1", "Driving while revoked");
                Add("VR2", "Driving while suspended");
                Add("VR3", "Driving after license denied");
                Add("VR4", "Operating contrary to conditions specified on driver license");
                Add("VR5", "Operating without being licensed or without license required for type of vehicle operated");
                Add("VR6", "Allowing an unlicensed operator to drive");
                Add("VS", "The voluntary surrender of a license and the driving privilege (i.e. the driver does not intend to renew their license to drive that class of vehicle)");
                Add("VSL", "Local (ordinanced) speed limits");
                Add("VTF", "Any offense state/federal law punishable by more than one year imprisonment");
                Add("W01", "Accumulation of convictions (including point systems and/or being judged a habitual offender or violator)");
                Add("W10", "Withdrawal (reason not specified)");
                Add("W11", "Family report recommended");
                Add("W12", "Immigration law offender");
                Add("W13", "Parental consent withdrawn");
                Add("W14", "Physical or mental disability");
                Add("W15", "Physicians' or specialists' report recommended");
                Add("W20", "Unable to pass DL test(s) or meet qualifications");
                Add("W21", "Unable to pass re-examination");
                Add("W22", "Under age for license");
                Add("W23", "Under age possession of tobacco");
                Add("W24", "Under age school dropout");
                Add("W25", "Disobeying terms of probation");
                Add("W26", "Insufficient funds, protested or invalid check");
                Add("W30", "60 day disqualification due to 2 serious violations in 3 years");
                Add("W31", "120 day disqualification due to 3 serious violations in 3 years");
                Add("WF", "Rear wheel flaps (required)");
                Add("WS", "Warning signal (horn)");
                Add("WW", "Wrong way, side, or direction condition not covered by the codes defined elsewhere");
                Add("WW1", "Driving wrong way on one-way street");
                Add("WW2", "Driving on wrong side of road");
                Add("WW3", "Driving in wrong direction at rotary intersection");
            }
        }

        class REFALCOHOLTESTtext : EnumTextMap {
            public REFALCOHOLTESTtext() {
                Add("1", "None given");
                Add("2", "Refused");
                Add("3", "Blood/serum");
                Add("4", "Urine");
                Add("5", "Other");
                Add("6", "Breath preliminary");
                Add("7", "Breath evidentiary");
            }
        }

        class REFAPPARANTOPCONDtext : EnumTextMap {
            public REFAPPARANTOPCONDtext() {
                Add("1", "Apparently normal");
                Add("2", "Physical impairment");
                Add("3", "Emotional (e.g., depressed, angry, disturbed)");
                Add("4", "Illness");
                Add("5", "Fell asleep, fainted, fatigued, etc.");
                Add("6", "Under the influence of drugs/medications/alcohol");
                Add("7", "Had been drinking");
                Add("8", "Other");
                Add("9", "Unknown");
            }
        }
        
        class REFCONTRIBCIRCUMSTANCEStext : EnumTextMap {
            public REFCONTRIBCIRCUMSTANCEStext() {
                Add("1", "No improper driving");
                Add("2", "Failed to yield right of way");
                Add("3", "Disregarded traffic signs, signals, road markings");
                Add("4", "Exceeded authorized speed limit");
                Add("5", "Driving too fast for conditions");
                Add("6", "Made an improper turn");
                Add("7", "Wrong side or wrong way");
                Add("8", "Followed too closely");
                Add("9", "Failure to keep in proper lane or running off road");
                Add("10", "Operating vehicle in erratic, reckless, careless, negligent, or aggressive manner");
                Add("11", "Swerving or avoiding due to wind, slippery surface, vehicle, object, non-motorist in roadway etc");
                Add("12", "Under the influence of medication/drugs/alcohol");
                Add("13", "Visibility obstructed");
                Add("14", "Inattention");
                Add("15", "Distracted");
                Add("16", "Fatigued, asleep");
                Add("17", "Operating defective equipment");
                Add("18", "Other improper action");
                Add("19", "Technology Related Distraction");
                Add("20", "Unknown");
            }
        }
        
        class REFDEFECTIVEEQUIPMENTtext : EnumTextMap {
            public REFDEFECTIVEEQUIPMENTtext() {
                Add("1", "Brakes");
                Add("2", "Tires");
                Add("3", "Steering");
                Add("4", "Front lights");
                Add("5", "Rear lights");
                Add("6", "Exhaust");
                Add("7", "Engine");
                Add("8", "Glass");
                Add("9", "Other");
                Add("10", "Unknown");
                Add("11", "No defects");
            }
        }

        class REFDRUGTESTRESULTtext : EnumTextMap {
            public REFDRUGTESTRESULTtext() {
                Add("1", "Marijuana");
                Add("2", "Cocaine");
                Add("3", "Opiate");
                Add("4", "Amphetamine");
                Add("5", "PCP");
                Add("6", "Other");
                Add("7", "Pending");
            }
        }

        class REFDRUGTESTtext : EnumTextMap {
            public REFDRUGTESTtext() {
                Add("1", "None given");
                Add("2", "Refused");
                Add("3", "Blood/serum");
                Add("4", "Urine");
                Add("5", "Other");
            }
        }

        class REFEMSAGENCIEStext : EnumTextMap {
            public REFEMSAGENCIEStext() {
                Add("0", "UNKNOWN");
                Add("1", "EMS");
                Add("10", "MILTON RES");
                Add("100", "SHARON EMS");
                Add("101", "SOUTH BURLINGTON AMB");
                Add("102", "SWAS");
                Add("103", "BERKSHIRE RES");
                Add("104", "WINHALL RES");
                Add("105", "ALBANY LIFE FLIGHT");
                Add("106", "ROSS AMB");
                Add("107", "BRATTLEBORO RES");
                Add("108", "STRATTON MOUNTAIN RES");
                Add("109", "ER RES");
                Add("11", "NORTHWESTERN MED CTR");
                Add("110", "WEEKS AMB");
                Add("111", "LVRS");
                Add("112", "WALLINGFORD RES");
                Add("113", "CARE PLUS AMB");
                Add("114", "KILLINGTON AMB");
                Add("115", "MT HOLLY RES");
                Add("116", "MEDIC 1");
                Add("117", "MOUNTAIN RES");
                Add("118", "SHELDON RES");
                Add("119", "TOWNSHEND RES");
                Add("12", "AM CARE");
                Add("120", "GRAFTON RES");
                Add("121", "VARS");
                Add("122", "FS29");
                Add("123", "KMA");
                Add("124", "WESTMINSTER RES");
                Add("125", "MISA AMB");
                Add("126", "REGIONAL AMB");
                Add("127", "SHOREHAM RES");
                Add("128", "TUNBRIDGE RES");
                Add("129", "MIDDLEBURY RES");
                Add("13", "UVM Res");
                Add("130", "A-1");
                Add("131", "IBM RES");
                Add("132", "HINEBURG RES SQUAD");
                Add("133", "FACT");
                Add("134", "PLAINFIELD RES");
                Add("135", "PITTSFIELD AMB");
                Add("136", "ASCUTNEY RES");
                Add("137", "KERR RES");
                Add("138", "FERRISBURGH AMB");
                Add("139", "CLARENDON RES");
                Add("14", "CHARLOTTE RES");
                Add("140", "BENSON 1ST RES");
                Add("141", "WARDSBORO RES");
                Add("142", "WALDEN RES");
                Add("143", "WILLISTON RES");
                Add("144", "GEORGIA FIRST RESP");
                Add("145", "STARKSBORO RESCUE");
                Add("146", "FIRST RESPONSE");
                Add("147", "BERLIN FIRE   RESCUE");
                Add("148", "JERICHO/UNDERHILL");
                Add("15", "BENNINGTON RES SQUAD");
                Add("16", "DEERFIELD VALLEY RES");
                Add("17", "MANCHESTER RES");
                Add("18", "LONDONDERRY RES");
                Add("19", "BARRE TOWN EMS");
                Add("2", "POLICE");
                Add("20", "ESSEX RES");
                Add("21", "LAMOILLE AMB");
                Add("22", "RESCUE INC");
                Add("23", "WHITE RIVER VALLEY AMB");
                Add("24", "WATERBURY FIRE DEPT");
                Add("25", "MISSISSQUOI AMB");
                Add("26", "LANCASTER AMB");
                Add("27", "LUDLOW AMB");
                Add("28", "BRISTOL AMB");
                Add("29", "WINDSOR FIRE DEPT");
                Add("3", "OTHER");
                Add("30", "RUTLAND AMB SER");
                Add("31", "HARTFORD AMB");
                Add("32", "HANOVER AMB (NH)");
                Add("33", "BURLINGTON FIRE DEPT");
                Add("34", "MONTPELIER AMB SER");
                Add("35", "BARRE CITY AMB");
                Add("36", "ST MICHAEL'S FIRE   RES");
                Add("37", "HARDWICK RES SQUAD");
                Add("38", "VERGENNES RES");
                Add("39", "FIRST BRANCH AMB");
                Add("4", "NOT TRANSPORTED");
                Add("40", "COLEBROOK AMB");
                Add("41", "BRANDON AREA RES SQUAD");
                Add("42", "NORTHFIELD AMB SER");
                Add("43", "ROYALTON RES");
                Add("44", "SOUTH HERO RES");
                Add("45", "STOWE RES SQUAD");
                Add("46", "MORRISVILLE RES");
                Add("47", "MVAA");
                Add("48", "ORLEANS AMB");
                Add("49", "POWNAL RES");
                Add("50", "FAIRFAX RES");
                Add("51", "ENOSBURG RES");
                Add("52", "RICHMOND RES");
                Add("53", "SPRINGFIELD AMB");
                Add("54", "CALEX");
                Add("55", "WOODSTOCK AMB");
                Add("56", "GRACE COTTAGE AMB");
                Add("57", "MAD RIVER AMB");
                Add("58", "CHESTER AMB");
                Add("59", "UPPER VALLEY");
                Add("6", "NOT REPORTED");
                Add("60", "LYNDON STATE COLLEGE");
                Add("61", "SHELBURNE RES SQUAD");
                Add("62", "DERBY LINE AMB");
                Add("63", "DHART");
                Add("64", "NEWBROOK RES");
                Add("65", "HARTLAND AMB");
                Add("66", "GOLDEN CROSS");
                Add("67", "SWANTON RESCUE");
                Add("68", "WOODSVILLE AMB");
                Add("69", "ARLINGTON RES");
                Add("7", "LEFEVRE AMB");
                Add("70", "ALBURG RES");
                Add("71", "CAMBRIDGE RES");
                Add("72", "BARTON AMB");
                Add("73", "WILLIAMSTOWN AMB");
                Add("74", "RICHFORD AMB");
                Add("75", "FUNERAL HOME");
                Add("76", "GRANVILLE RES");
                Add("77", "BRIGHTTON AMB");
                Add("78", "CABOT AMB");
                Add("79", "GLOVER AMB");
                Add("8", "NEWPORT AMB");
                Add("80", "POULTNEY SQUAD");
                Add("81", "MVR");
                Add("82", "IBM Rescue");
                Add("83", "NORTH HERO RES");
                Add("84", "FRANKLIN RES");
                Add("85", "DANVILLE RES");
                Add("86", "NEWFANE RES");
                Add("87", "WHITINGHAM RES INC");
                Add("88", "EDEN RES");
                Add("89", "WOODBURY RES");
                Add("9", "COLCHESTER RES");
                Add("90", "MONTGOMERY RES");
                Add("91", "CAVENDISH AMB");
                Add("92", "NORTH STRAFFORD AMB");
                Add("93", "NORTH ADAMS REG AMB");
                Add("94", "GRAND ISLE RES");
                Add("95", "WASI");
                Add("96", "FAIR HAVEN RES");
                Add("97", "SKENSBOROUGH RES");
                Add("98", "VILLAGE AMB SER");
                Add("99", "STRATFORD AMB");
            }
        }
        
        class REFHOSPITALStext : EnumTextMap {
            public REFHOSPITALStext() {
                Add("0", "UNKNOWN");
                Add("1", "Hospital A");
                Add("10", "SWVT MED CTR");
                Add("11", "DEERFIELD VALLEY HEALTH CTR");
                Add("12", "MANCHESTER MED CTR");
                Add("13", "CENTRAL VT HOSP ");
                Add("14", "COPLEY HOSP");
                Add("15", "RUTLAND REG MED CTR");
                Add("16", "BRATTLEBORO MEM HOSP");
                Add("17", "GIFFORD MED CTR");
                Add("18", "WEEKS MED CTR");
                Add("19", "PORTER MED CTR");
                Add("2", "Hospital B");
                Add("20", "VALLEY REG");
                Add("21", "DARTMOUTH MED CTR");
                Add("23", "Essex Rescue");
                Add("24", "UCVH");
                Add("25", "Royalton Rescue");
                Add("26", "OTHER");
                Add("27", "Otis Clinic");
                Add("28", "FANNY ALLEN HEA CARE");
                Add("29", "GRACE COTTAGE HOSP");
                Add("3", "Hospital C");
                Add("30", "NORTHSHIRE HOSP");
                Add("31", "KERBS HOSP");
                Add("32", "CHESHIRE MED CTR");
                Add("33", "UPPER CENTRAL VALLEY HOSP");
                Add("34", "FUNERAL HOME");
                Add("35", "OTTAQUECHEE HEA CTR");
                Add("36", "MARY MCCLELLAN HOSP");
                Add("37", "PUTNAM MEM HEA CORP");
                Add("38", "GREEN MTN HEA CTR");
                Add("39", "COLEBROOK HOSP");
                Add("4", "NOT TRANSPORTED");
                Add("40", "MT ASCUTNEY HOSP   HEA CTR");
                Add("41", "BERKSHIRE MED CTR");
                Add("42", "NORTH ADAMS REG HOSP");
                Add("43", "MTN VALLEY HEA CLINIC");
                Add("44", "LONDONDERRY CLINIC");
                Add("45", "VA HOSP");
                Add("46", "MARY HITCHCOCK");
                Add("47", "ALBANY MED (NY)");
                Add("48", "LEBANON HOSP (NH)");
                Add("49", "LITTLETON HOSP (NH)");
                Add("5", "SPRINGFIELD HOSP");
                Add("50", "DHMC");
                Add("51", "LANCASTER HOSP");
                Add("52", "GLENS FALLS (NY)");
                Add("53", "MTN SPORTS MED");
                Add("54", "Cottage Hospital");
                Add("55", "MCHV");
                Add("56", "CHITTENDEN");
                Add("57", "FRANKLIN MED CTR");
                Add("58", "CARLOS OTIS CLINIC");
                Add("59", "BAY STATE HOSP");
                Add("6", "NVRH");
                Add("60", "MFH");
                Add("61", "NATURAL LIFE CTR");
                Add("62", "BENNINGTON");
                Add("63", "HINESBURG FAMILY HEA CTR");
                Add("64", "MITLON FAMILY PRACTICE");
                Add("65", "STOWE FAMILY  PRACTICE");
                Add("66", "NORTHEASTERN VT REG HOSP");
                Add("7", "NORTH COUNTRY HOSP");
                Add("8", "FLETCHER ALLEN HEA CARE");
                Add("9", "NW MED CTR");
            }
        }
        
        class REFVEHDAMAGECODEtext : EnumTextMap {
            public REFVEHDAMAGECODEtext() {
                Add("1", "Front");
                Add("2", "Passenger side front quarter");
                Add("3", "Passenger side door(s)");
                Add("4", "Passenger side rear quarter");
                Add("5", "Rear end");
                Add("6", "Driver side rear quarter");
                Add("7", "Driver side door(s)");
                Add("8", "Driver side front quarter");
                Add("9", "Hood");
                Add("10", "Roof");
                Add("11", "Trunk");
                Add("12", "Under carriage");
                Add("13", "Total");
            }
        }
        
        class REFLICRESTRICTPERMISStext : EnumTextMap {
            public REFLICRESTRICTPERMISStext() {
                Add("0", "None");
                Add("1", "Corrective Lenses");
                Add("2", "Outside Left Mirror");
                Add("3", "Automatic Transmission");
                Add("4", "Directional Signals Required");
                Add("5", "Mechanical Device");
                Add("6", "Auto Trans and Hand Dimmer Switch");
                Add("7", "Totally Equipped For Hand Operation");
                Add("8", "Special Restrictions or Combo");
                Add("9", "No Amount of Alcohol");
                Add("B", "Corrective Lenses");
                Add("C", "Mechanical Aid");
                Add("D", "Prosthetic Aid");
                Add("E", "Automatic Transmission");
                Add("F", "Outside Mirror");
                Add("J", "Other");
                Add("K", "Intrastate Only");
                Add("L", "Vehicles Without Air Brakes");
                Add("M", "Except Class A Bus");
                Add("N", "Except Class A and B Bus");
                Add("O", "Except Tractor Trailers");
            }
        }
        
        class REFPEDORBIKEtext : EnumTextMap {
            public REFPEDORBIKEtext() {
                Add("1", "Pedestrian");
                Add("2", "Bicyclist");
            }
        }
        
        class REFAIRBAGDEPLOYEDtext : EnumTextMap {
            public REFAIRBAGDEPLOYEDtext() {
                Add("1", "Yes");
                Add("2", "No");
                Add("3", "Unknown");
            }
        }
        
        class RefPolicePhotoVideoTakentext : EnumTextMap {
            public RefPolicePhotoVideoTakentext() {
                Add("1", "Yes");
                Add("2", "No");
            }
        }

        class RefExtractedtext : EnumTextMap {
            public RefExtractedtext() {
                Add("1", "Yes");
                Add("2", "No");
            }
        }

        class RefImageTypetext : EnumTextMap {
            public RefImageTypetext() {
                Add("1", "Diagram (JPG)");
                Add("2", "Image (JPG)");
            }
        }
    }
}
