using System;
using System.ComponentModel;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// System License Types
    /// </summary>
    /// <remarks>
    /// Internal Use Only
    /// </remarks>
    public enum LicenseType
    {
        /// <summary>
        /// 911 Interface
        /// </summary>
        [PerformEnumeration("911", "911 Interface", "", "")]
        en911Lic = 1,
        /// <summary>
        /// 911 Server
        /// </summary>
        [PerformEnumeration("911SERV", "911 Server", "", "")]
        en911servLic = 2,
        /// <summary>
        /// Alarm Billing
        /// </summary>
        [PerformEnumeration("ALARM", "Alarm Billing", "", "")]
        enAlarmLic = 3,
        /// <summary>
        /// Admin Module
        /// </summary>
        [PerformEnumeration("AMS", "Admin Module", "", "")]
        enAmsLic = 4,
        /// <summary>
        /// Attendance
        /// </summary>
        [PerformEnumeration("ATTEND", "Attendance", "", "")]
        enAttendLic = 5,
        /// <summary>
        /// Barcoding
        /// </summary>
        [PerformEnumeration("BARCODE", "Barcoding", "", "")]
        enBarcodeLic = 6,
        /// <summary>
        /// Civil Module
        /// </summary>
        [PerformEnumeration("CIV", "Civil Module", "", "")]
        enCivLic = 7,
        /// <summary>
        /// Fingerprint Aifs Cogent
        /// </summary>
        [PerformEnumeration("COGENT", "Fingerprint Aifs Cogent", "", "")]
        enCogentLic = 8,
        /// <summary>
        /// College Installation
        /// </summary>
        [PerformEnumeration("COLEGE", "College Installation", "", "")]
        enColegeLic = 9,
        /// <summary>
        /// Fingerprint Aifs Comnetix
        /// </summary>
        [PerformEnumeration("COMNET", "Fingerprint Aifs Comnetix", "", "")]
        enComnetLic = 10,
        /// <summary>
        /// Fingerprint Aifs Crossmatch
        /// </summary>
        [PerformEnumeration("CROSSMATCH", "Fingerprint Aifs Crossmatch", "", "")]
        enCrossmatchLic = 11,
        /// <summary>
        /// Report Writer DDF
        /// </summary>
        [PerformEnumeration("DDF", "Report Writer DDF", "", "")]
        enDdfLic = 12,
        /// <summary>
        /// Alarm Interface Digitize
        /// </summary>
        [PerformEnumeration("DIGIT", "Alarm Interface Digitize", "", "")]
        enDigitLic = 13,
        /// <summary>
        /// Dispatch Fire
        /// </summary>
        [PerformEnumeration("DISF", "Dispatch Fire", "", "")]
        enDispFireLic = 14,
        /// <summary>
        /// Dispatch Police
        /// </summary>
        [PerformEnumeration("DISP", "Dispatch Police", "", "")]
        enDispPoliceLic = 15,
        /// <summary>
        /// Dispatch EMS
        /// </summary>
        [PerformEnumeration("DISPE", "Dispatch EMS", "", "")]
        enDispEMSLic = 16,
        /// <summary>
        /// Alarm Interface Easton
        /// </summary>
        [PerformEnumeration("EASTON", "Alarm Interface Easton", "", "")]
        enEastonLic = 17,
        /// <summary>
        /// Ems Base Module System
        /// </summary>
        [PerformEnumeration("EMS", "Ems Base Module System", "", "")]
        enEmsLic = 18,
        /// <summary>
        /// Ems Create/edit Pcr's
        /// </summary>
        [PerformEnumeration("EMSEDIT", "Ems Create/edit Pcr's", "", "")]
        enEmseditLic = 19,
        /// <summary>
        /// Ems Mobile Interface
        /// </summary>
        [PerformEnumeration("EMSINT", "Ems Mobile Interface", "", "")]
        enEmsintLic = 20,
        /// <summary>
        /// Ems Laptop
        /// </summary>
        [PerformEnumeration("EMSLAP", "Ems Laptop", "", "")]
        enEmslapLic = 21,
        /// <summary>
        /// Fire Base Module System
        /// </summary>
        [PerformEnumeration("FMS", "Fire Base Module System", "", "")]
        enFmsLic = 22,
        /// <summary>
        /// Fire Inspections,complaints,violations,permits
        /// </summary>
        [PerformEnumeration("FMSCOMVI", "Fire Inspections,complaints,violations,permits", "", "")]
        enFmscomviLic = 23,
        /// <summary>
        /// Fire Create/edit Nifrs Incidents
        /// </summary>
        [PerformEnumeration("FMSEDIT", "Fire Create/edit Nifrs Incidents", "", "")]
        enFmseditLic = 24,
        /// <summary>
        /// Fire Equipment Module
        /// </summary>
        [PerformEnumeration("FMSEQUIP", "Fire Equipment Module", "", "")]
        enFmsequipLic = 25,
        /// <summary>
        /// Fire Mobile Interface
        /// </summary>
        [PerformEnumeration("FMSINT", "Fire Mobile Interface", "", "")]
        enFmsintLic = 26,
        /// <summary>
        /// Fire Laptop
        /// </summary>
        [PerformEnumeration("FMSLAP", "Fire Laptop", "", "")]
        enFmslapLic = 27,
        /// <summary>
        /// Fire Site Preplans And Hydrants
        /// </summary>
        [PerformEnumeration("FMSSITEH", "Fire Site Preplans And Hydrants", "", "")]
        enFmssitehLic = 28,
        /// <summary>
        /// Fingerprint Aifs Pelvalio
        /// </summary>
        [PerformEnumeration("PELVALIO", "Fingerprint Aifs Pelvalio", "", "")]
        enPelvalioLic = 29,
        /// <summary>
        /// Imaging
        /// </summary>
        [PerformEnumeration("IMAGE", "Imaging", "", "")]
        enImageLic = 30,
        /// <summary>
        /// Investigative Module Base System
        /// </summary>
        [PerformEnumeration("INV", "Investigative Module Base System", "", "")]
        enInvLic = 31,
        /// <summary>
        /// Invest Mobile Interface
        /// </summary>
        [PerformEnumeration("INVINT", "Invest Mobile Interface", "", "")]
        enInvintLic = 32,
        /// <summary>
        /// Investigative Laptop
        /// </summary>
        [PerformEnumeration("INVLAP", "Investigative Laptop", "", "")]
        enInvlapLic = 33,
        /// <summary>
        /// Jail Base System Module
        /// </summary>
        [PerformEnumeration("JMS", "Jail Base System Module", "", "")]
        enJmsLic = 34,
        /// <summary>
        /// Jail Intake
        /// </summary>
        [PerformEnumeration("JMSINTAKE", "Jail Intake", "", "")]
        enJmsintakeLic = 35,
        /// <summary>
        /// Jail Transport
        /// </summary>
        [PerformEnumeration("JMSTRANS", "Jail Transport", "", "")]
        enJmstransLic = 36,
        /// <summary>
        /// Alarm Interface King-Fisher
        /// </summary>
        [PerformEnumeration("KINGF", "Alarm Interface King-Fisher", "", "")]
        enKingfLic = 37,
        /// <summary>
        /// Mapping
        /// </summary>
        [PerformEnumeration("MAPPING", "Mapping", "", "")]
        enMappingLic = 38,
        /// <summary>
        /// Zalvero Solutions Mobile Switch
        /// </summary>
        [PerformEnumeration("MOBILE", "Zalvero Solutions Mobile Switch", "", "")]
        enMobileLic = 39,
        /// <summary>
        /// Dispatch Module Base System
        /// </summary>
        [PerformEnumeration("MPS", "Dispatch Module Base System", "", "")]
        enMpsLic = 40,
        /// <summary>
        /// Dispatch Create And Dispatch Calls
        /// </summary>
        [PerformEnumeration("MPSEDIT", "Dispatch Create And Dispatch Calls", "", "")]
        enMpseditLic = 41,
        /// <summary>
        /// Dispatch Mobile Interface
        /// </summary>
        [PerformEnumeration("MPSINT", "Dispatch Mobile Interface", "", "")]
        enMpsintLic = 42,
        /// <summary>
        /// Dispatch Laptop
        /// </summary>
        [PerformEnumeration("MPSLAP", "Dispatch Laptop", "", "")]
        enMpslapLic = 43,
        /// <summary>
        /// MUNIS Attendance Export
        /// </summary>
        [PerformEnumeration("MUNIS", "MUNIS Attendance Export", "", "")]
        enMunisLic = 44,
        /// <summary>
        /// NY Tracs Crash Reporting
        /// </summary>
        [PerformEnumeration("NYACC", "NY Tracs Crash Reporting", "", "")]
        enNyaccLic = 45,
        /// <summary>
        /// NY Tracs Citation Reporting
        /// </summary>
        [PerformEnumeration("NYCIT", "NY Tracs Citation Reporting", "", "")]
        enNycitLic = 46,
        /// <summary>
        /// Solrara Ohio Data Share
        /// </summary>
        [PerformEnumeration("SOLRARA", "Solrara Ohio Data Share", "", "")]
        enSolraraLic = 47,
        /// <summary>
        /// Ortivus Sweet Billing
        /// </summary>
        [PerformEnumeration("ORT", "Ortivus Sweet Billing", "", "")]
        enOrtLic = 48,
        /// <summary>
        /// Fingerprint Aifs Printrak
        /// </summary>
        [PerformEnumeration("PRINTRAK", "Fingerprint Aifs Printrak", "", "")]
        enPrintrakLic = 49,
        /// <summary>
        /// Pro QA Medical Dispatch Interface
        /// </summary>
        [PerformEnumeration("PROQA", "Pro QA Medical Dispatch Interface", "", "")]
        enProqaLic = 50,
        /// <summary>
        /// Quest Module Base System
        /// </summary>
        [PerformEnumeration("QST", "Quest Module Base System", "", "")]
        enQstLic = 51,
        /// <summary>
        /// Police Records Module Base System
        /// </summary>
        [PerformEnumeration("RMS", "Police Records Module Base System", "", "")]
        enRmsLic = 52,
        /// <summary>
        /// Police Records Create/edit Cases
        /// </summary>
        [PerformEnumeration("RMSEDIT", "Police Records Create/edit Cases", "", "")]
        enRmseditLic = 53,
        /// <summary>
        /// Records Mobile Interface
        /// </summary>
        [PerformEnumeration("RMSINT", "Records Mobile Interface", "", "")]
        enRmsintLic = 54,
        /// <summary>
        /// Police Records Laptop
        /// </summary>
        [PerformEnumeration("RMSLAP", "Police Records Laptop", "", "")]
        enRmslapLic = 55,
        /// <summary>
        /// Fingerprint Aifs Saegent Morpho
        /// </summary>
        [PerformEnumeration("SAGENT", "Fingerprint Aifs Saegent Morpho", "", "")]
        enSagentLic = 56,
        /// <summary>
        /// Alarm Interface Sigcom
        /// </summary>
        [PerformEnumeration("SIGCOM", "Alarm Interface Sigcom", "", "")]
        enSigcomLic = 57,
        /// <summary>
        /// Download Calls From Com Center (spoke Download)
        /// </summary>
        [PerformEnumeration("SPOKEDOWN", "Download Calls From Com Center (spoke Download)", "", "")]
        enSpokedownLic = 58,
        /// <summary>
        /// State Interface For Dmv/criminal History
        /// </summary>
        [PerformEnumeration("STATEINT", "State Interface For Dmv/criminal History", "", "")]
        enStateintLic = 59,
        /// <summary>
        /// Speech To Text
        /// </summary>
        [PerformEnumeration("STT", "Speech To Text", "", "")]
        enSttLic = 60,
        /// <summary>
        /// Text To Speech
        /// </summary>
        [PerformEnumeration("TTS", "Text To Speech", "", "")]
        enTtsLic = 61,
        /// <summary>
        /// Vehicle Maintenance
        /// </summary>
        [PerformEnumeration("VEH", "Vehicle Maintenance", "", "")]
        enVehLic = 62,
        /// <summary>
        /// Cross Agency
        /// </summary>
        [PerformEnumeration("XAGENCY", "Cross Agency", "", "")]
        enXagencyLic = 63,
        /// <summary>
        /// Pelvirel Interface
        /// </summary>
        [PerformEnumeration("PELVIREL", "Pelvirel Interface", "", "")]
        enPelvirelLic = 64,
        /// <summary>
        /// Repository Base Module
        /// </summary>
        [PerformEnumeration("REP", "Repository Base Module", "", "")]
        enRepLic = 65,
        /// <summary>
        /// MUNIS Alarm Billing Export
        /// </summary>
        [PerformEnumeration("ALARMEXP", "MUNIS Alarm Billing Export", "", "")]
        enMunisAlarmExportLic = 66,
        /// <summary>
        /// RISS.Net Export
        /// </summary>
        [PerformEnumeration("RISSNET", "RISS.Net Export", "", "")]
        enRissNetLic = 67,
        /// <summary>
        /// Master Names Condenser
        /// </summary>
        [PerformEnumeration("NMSMERGE", "Master Names Condenser", "", "")]
        enNmsMerge = 68,
        /// <summary>
        /// COP Logic
        /// </summary>
        [PerformEnumeration("COPLOGIC", "COP Logic", "", "")]
        enCopLogic = 69,
        /// <summary>
        /// Viisage Interface
        /// </summary>
        [PerformEnumeration("VIISAGE", "Viisage Interface", "", "")]
        enViisage = 70,
        /// <summary>
        /// Attachments
        /// </summary>
        [PerformEnumeration("ATTACHMENT", "Attachments", "", "")]
        enCaseAttachments = 71,
        /// <summary>
        /// DocForms
        /// </summary>
        [PerformEnumeration("DOCFORMS", "DocForms", "", "")]
        enDocForms = 72,
        /// <summary>
        /// Alarm Billing for Multiple Jurisdictions
        /// </summary>
        [PerformEnumeration("ALARMMLT", "Alarm Billing for Multiple Jurisdictions", "", "")]
        enAlarmBillMultiJur = 73,
        /// <summary>
        /// Export Parking Tickets
        /// </summary>
        [PerformEnumeration("EXPPARK", "Export Parking Tickets", "", "")]
        enExportParkingInfo = 74,
        /// <summary>
        /// Import Parking Tickets
        /// </summary>
        [PerformEnumeration("IMPPARK", "Import Parking Tickets", "", "")]
        enImportParkingInfo = 75,
        /// <summary>
        /// Multi Jurisdictional Dispatch
        /// </summary>
        [PerformEnumeration("MULTIDIS", "Multi Jurisdictional Dispatch", "", "")]
        enMultiJurDisp = 76,
        /// <summary>
        /// Multi Agency
        /// </summary>
        [PerformEnumeration("MULTIAGCY", "Multi Agency", "", "")]
        enMultiAgency = 77,
        /// <summary>
        /// Gang Module
        /// </summary>
        [PerformEnumeration("GANG", "Gang Module", "", "")]
        enGangModule = 78,
        /// <summary>
        /// Hunter Smart Camera Interface
        /// </summary>
        [PerformEnumeration("HUNTER", "Hunter Smart Camera Interface", "", "")]
        enHunterCamera = 79,
        /// <summary>
        /// Cad Max Server
        /// </summary>
        [PerformEnumeration("CADMAX", "Cad Max Server", "", "")]
        enCadMax = 80,
        /// <summary>
        /// Coplink Interface
        /// </summary>
        [PerformEnumeration("COPLINK", "Coplink Interface", "", "")]
        enCopLink = 81,
        /// <summary>
        /// Fire Calendar
        /// </summary>
        [PerformEnumeration("FIRECAL", "Fire Calendar", "", "")]
        enFireCalendar = 82,
        /// <summary>
        /// Paging Interface
        /// </summary>
        [PerformEnumeration("PAGING", "Paging Interface", "", "")]
        enPaging = 83,
        /// <summary>
        /// E-Signature
        /// </summary>
        [PerformEnumeration("ESIGNATURE", "E-Signature", "", "")]
        enESignature = 84,
        /// <summary>
        /// Cross Agency Site Query
        /// </summary>
        [PerformEnumeration("XASITE", "Cross Agency Site Query", "", "")]
        enXASiteQuery = 85,
        /// <summary>
        /// MuniSmart Details Export
        /// </summary>
        [PerformEnumeration("MDETAILEXP", "MuniSmart Details Export", "", "")]
        enMunisDetailExportLic = 86,
        /// <summary>
        /// BraraVik Medical Dispatch Interface
        /// </summary>
        [PerformEnumeration("BRARAVIK", "BraraVik Medical Dispatch Interface", "", "")]
        enBraraVikLic = 87,
        /// <summary>
        /// AVL Product
        /// </summary>
        [PerformEnumeration("AVLLICENSE", "AVL Product", "", "")]
        enAVLLic = 88,
        /// <summary>
        /// TorraNex
        /// </summary>
        [PerformEnumeration("VALDERA", "TorraNex", "", "")]
        enValdeRa = 89,
        /// <summary>
        /// Third Party Cross Agency Interface
        /// </summary>
        [PerformEnumeration("XA3PARTY", "Third Party Cross Agency Interface", "", "")]
        enXAThirdPartyInterface = 90,
        /// <summary>
        /// Linx Interface
        /// </summary>
        [PerformEnumeration("LINX", "Linx Interface", "", "")]
        enLinX = 91,
        /// <summary>
        /// CAD Exchange Interface
        /// </summary>
        [PerformEnumeration("CADXCHANGE", "CAD Exchange Interface", "", "")]
        enCadXchange = 92,
        CADExechange = enCadXchange, Cad_Exchg_Int = enCadXchange,
        /// <summary>
        /// AVL Client/Google Mobile Mapping
        /// </summary>
        [PerformEnumeration("GOOGMOBILE", "AVL Client/Google Mobile Mapping", "", "")]
        enGoogleMobileMapping = 93,
        /// <summary>
        /// Google Mapping
        /// </summary>
        [PerformEnumeration("GOOGMAPS", "Google Mapping", "", "")]
        enGoogleMapping = 94,
        /// <summary>
        /// CAD Query
        /// </summary>
        [PerformEnumeration("CADQUERY", "CAD Query", "", "")]
        enCADQuery = 95,
        /// <summary>
        /// ProQA Paramount
        /// </summary>
        [PerformEnumeration("PARAMOUNT", "ProQA Paramount", "", "")]
        enProQAParamount = 96,
        /// <summary>
        /// APCO MEDS
        /// </summary>
        [PerformEnumeration("APCOMEDS", "APCO MEDS", "", "")]
        enAPCOMEDS = 97,
        /// <summary>
        /// Fusion
        /// </summary>
        [PerformEnumeration("FUSION", "Fusion", "", "")]
        enFUSION = 98,
        /// <summary>
        /// QuaviNor
        /// </summary>
        [PerformEnumeration("THINKSTRM", "QuaviNor", "", "")]
        enQuaviNor = 99,
        /// <summary>
        /// Syvonia
        /// </summary>
        [PerformEnumeration("SYVONIA", "Syvonia", "", "")]
        enSyvonia = 100,
        /// <summary>
        /// Generic RMS Export
        /// </summary>
        [PerformEnumeration("GENRMSEXPT", "Generic RMS Export", "", "")]
        enGenExportRMS = 101,
        /// <summary>
        /// Mobile Devices
        /// </summary>
        [PerformEnumeration("MOBILEDEV", "Mobile Devices", "", "")]
        enMobileDevice = 102,
        /// <summary>
        /// Version
        /// </summary>
        [PerformEnumeration("GENV", "Version", "", "")]
        enVersion = 103,
        /// <summary>
        /// Hub To Hub (SuperHub)
        /// </summary>
        [PerformEnumeration("HUB2HUB", "Hub To Hub (SuperHub)", "", "")]
        enHub2Hub = 104,
        /// <summary>
        /// Connect to SuperHub
        /// </summary>
        [PerformEnumeration("HUB2HUBCON", "Connect to SuperHub", "", "")]
        enHub2HubConnection = 105,
        /// <summary>
        /// MelmeDor 3rd Party CAD Interface
        /// </summary>
        [PerformEnumeration("XWCADINT", "MelmeDor 3rd Party CAD Interface", "", "")]
        enMelmeDorCADInterface = 106,
        /// <summary>
        /// Inform IQ Data Feeder
        /// </summary>
        [PerformEnumeration("INFORMIQ", "Inform IQ Data Feeder", "", "")]
        enInformIQ = 107, InformIQ_Historical = enInformIQ, InformIQExport = enInformIQ,
        /// <summary>
        /// DMV Response, CAD Status - Raw Data Mobile Export
        /// </summary>
        [PerformEnumeration("DMVCADEXP", "DMV Response, CAD Status - Raw Data Mobile Export", "", "")]
        enDMVCADRawExport = 108,
        /// <summary>
        /// eCitation Import
        /// </summary>
        [PerformEnumeration("ECITIMP", "eCitation Import", "", "")]
        enECitationImport = 109,
        /// <summary>
        /// Damion Interface (MA DA)
        /// </summary>
        [PerformEnumeration("DAMION", "Damion Interface (MA DA)", "", "")]
        enDamion = 110,
        /// <summary>
        /// FIRE CAD AVL Client/Google Mobile Mapping
        /// </summary>
        [PerformEnumeration("FMSGMOBILE", "FIRE CAD AVL Client/Google Mobile Mapping", "", "")]
        enFireCADGoogleMobileMapping = 111,
        /// <summary>
        /// CAD To CAD
        /// </summary>
        [PerformEnumeration("CAD2CAD", "CAD To CAD", "", "")]
        enCAD2CAD = 112,
        /// <summary>
        /// Call Location Query
        /// </summary>
        [PerformEnumeration("CLQ", "Call Location Query", "", "")]
        enCLQ = 113,
        /// <summary>
        /// Field Op's
        /// </summary>
        [PerformEnumeration("FIELDOPS", "Field Op's", "", "")]
        enFieldOps = 114,
        /// <summary>
        /// Paramount v 5.1 or > Fire/EMS/Police
        /// </summary>
        [PerformEnumeration("PARAMNT51", "Paramount v 5.1 or > Fire/EMS/Police", "", "")]
        enParamount51 = 115,
        /// <summary>
        /// Matrix Pointe
        /// </summary>
        [PerformEnumeration("MATRIXPT", "Matrix Pointe", "", "")]
        enMatrixPointe = 116,
        /// <summary>
        /// APCO Interface
        /// </summary>
        [PerformEnumeration("APCOINT", "APCO Interface", "", "")]
        enAPCOInterface = 117,
        /// <summary>
        /// MA CCS Citation Import
        /// </summary>
        [PerformEnumeration("MACCSIMP", "MA CCS Citation Import", "", "")]
        enMACCSCitationImport = 118,
        /// <summary>
        /// CT CISS
        /// </summary>
        [PerformEnumeration("CTCISS", "CT CISS", "", "")]
        enCTCISS = 119,
        // The licence types that 001's LicenseManager names; the code is the name in upper case.
        [PerformEnumeration("BUSDLG", "BusDlg", "", "")]
        BusDlg = 120,
        [PerformEnumeration("ZALVEROFULL", "ZalveroFull", "", "")]
        ZalveroFull = 121,
        [PerformEnumeration("ZALVERODEMO", "ZalveroDemo", "", "")]
        ZalveroDemo = 122,
        [PerformEnumeration("ZALVERODEMOWEB", "ZalveroDemoWeb", "", "")]
        ZalveroDemoWeb = 123,
        [PerformEnumeration("JUVENILES", "Juveniles", "", "")]
        Juveniles = 124,
        [PerformEnumeration("FIREWORKS", "Fireworks", "", "")]
        Fireworks = 125,
        [PerformEnumeration("EMSFIRE", "EMSFire", "", "")]
        EMSFire = 126,
        [PerformEnumeration("IMPOUNDS", "Impounds", "", "")]
        Impounds = 127,
        [PerformEnumeration("DISPATCHUSA", "DispatchUSA", "", "")]
        DispatchUSA = 128,
        [PerformEnumeration("CASEMGMT", "CaseMgmt", "", "")]
        CaseMgmt = 129,
        [PerformEnumeration("CAD", "CAD", "", "")]
        CAD = 130,
        [PerformEnumeration("DIRECTCOMPUTERAIDEDDISPATCH", "DirectComputerAidedDispatch", "", "")]
        DirectComputerAidedDispatch = 131,
        [PerformEnumeration("STREETSENSE", "StreetSense", "", "")]
        StreetSense = 132,
        [PerformEnumeration("CADNETRESCUE", "CADNetRescue", "", "")]
        CADNetRescue = 133,
        [PerformEnumeration("DISPATCHNET", "DispatchNet", "", "")]
        DispatchNet = 134,
        [PerformEnumeration("NOTEWORTHYCHIEF", "NoteworthyChief", "", "")]
        NoteworthyChief = 135,
        [PerformEnumeration("CASEMGMTCLASSIFIED", "CaseMgmtClassified", "", "")]
        CaseMgmtClassified = 136,
        [PerformEnumeration("DISPATCHRADIOLITE", "DispatchRadioLIte", "", "")]
        DispatchRadioLIte = 137,
        [PerformEnumeration("FIRESTATION", "FireStation", "", "")]
        FireStation = 138,
        [PerformEnumeration("FIREPLANS", "FirePlans", "", "")]
        FirePlans = 139,
        [PerformEnumeration("DISPATCHNETFIRE", "DispatchNetFire", "", "")]
        DispatchNetFire = 140,
        [PerformEnumeration("ZALVEROFIRE", "ZalveroFire", "", "")]
        ZalveroFire = 141,
        [PerformEnumeration("DISPATCHNETINTEGRATED", "DispatchNetIntegrated", "", "")]
        DispatchNetIntegrated = 142,
        [PerformEnumeration("USAINTEGRATED", "USAIntegrated", "", "")]
        USAIntegrated = 143,
        [PerformEnumeration("DISPATCHNETINTEGRATEDFIRE", "DispatchNetIntegratedFire", "", "")]
        DispatchNetIntegratedFire = 144,
        [PerformEnumeration("ZALVEROINTEGRATEDFIRE", "ZalveroIntegratedFire", "", "")]
        ZalveroIntegratedFire = 145,
        [PerformEnumeration("UNITHISTORYMAPPING", "UnitHistoryMapping", "", "")]
        UnitHistoryMapping = 146,
        [PerformEnumeration("EMERGENCYMEDICALDISPATCH", "EmergencyMedicalDispatch", "", "")]
        EmergencyMedicalDispatch = 147,
        [PerformEnumeration("CADIP", "CAD IQ Data Feeder", "", "")]
        CADIP = 148,
        /// <summary>
        /// No licence type: what a code lookup that matches none gives.
        /// </summary>
        [PerformEnumeration("", "Invalid", "", "")]
        Invalid = 0,
        ExternalSupervisory = enGenExportRMS,
    }
}
