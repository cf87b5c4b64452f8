 namespace QuaveVik.Zalvero.Business.Common.InterfaceStatus {

     /// <summary>
     /// Types of interfaces
     /// </summary>
     public enum enInterfaceType {

         /// <summary>
         /// Unknown Interface Type
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Unknown", "", "")]
         enitUnknown = 0,

         /// <summary>
         /// Crash Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Crash", "", "")]
         enitCrash,
             
         /// <summary>
         /// eCitation Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "eCitation", "", "")]
         enitECitation,
         
         /// <summary>
         /// Orders Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Orders", "", "")]
         enitOrders,
         
         /// <summary>
         /// Complaint Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Complaint", "", "")]
         enitPELDEVEXComplaint,
         
         /// <summary>
         /// Linx Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "LINX", "", "")]
         enitLinx,
         
         /// <summary>
         /// Zenretor Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "ZENRETOR", "", "")]
         enitZenretor,

         /// <summary>
         /// TorraNex
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "New Jersey Data Exchange (ValdeRa)", "", "")]
         enitValdeRa,

         /// <summary>
         /// Coplink Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Coplink", "", "")]
         enitCoplink,

         /// <summary>
         /// solraraMSG Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Solrara", "", "")]
         enitSolrara,

         /// <summary>
         /// Interface for fingerprints
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Fingerprint", "", "")]
         enitFingerprint,

         /// <summary>
         /// Interface for Message Pump service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "CAD Message Switch Plugin", "", "")]
         enitMPSPlug,

         /// <summary>
         /// Interface for RMS service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "RMS Message Switch Plugin", "", "")]
         enitRMSPlug,

         /// <summary>
         /// Interface for FMS service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "FMS Message Switch Plugin", "", "")]
         enitFMSPlug,

         /// <summary>
         /// Interface for EMS service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "EMS Message Switch Plugin", "", "")]
         enitEMSPlug,
                  
         /// <summary>
         /// Interface for INV service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Detective Message Switch Plugin", "", "")]
         enitINVPlug,

         /// <summary>
         /// Interface for a Cross Agency Portal
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Cross Agency Message Switch Plugin", "", "")]
         enitCrossAgencyPlug,

         /// <summary>
         /// Interface for Message Switch service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Message Switch", "", "")]
         enitMSGSwitch,

         /// <summary>
         /// Interface for a new Cross Agency Hub service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Cross Agency Hub", "", "")]
         enitCrossAgencyHub,
             
         /// <summary>
         /// Interface for 911 service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "911 Interface", "", "")]
         enit911,
         
         /// <summary>
         /// Interface for CAD Exchange service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "CAD Exchange", "", "")]
         enitCADExchange,

         /// <summary>
         /// melmeDorCAD Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "melmeDor Interface", "", "")]
         enitMelmeDor,

         /// <summary>
         /// Interface for eMail server
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Mail Server", "", "")]
         enitMailServer,

         /// <summary>
         /// Interface for eMail to paging server
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Paging Server", "", "")]
         enitPagingServer,

         /// <summary>
         /// Interface for Human Services FTP server
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "FTP Interface", "", "")]
         enitFTP,

         /// <summary>
         /// Interface for Quavinor.
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "QuaviNor Import", "", "")]
         enitQuaviNor,

         /// <summary>
         /// Interface for Generic RMS Export CAD Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Generic RMS Export", "", "")]
         enitGenExportRMS,

         /// <summary>
         /// Interface for Syvonia CAD to CAD Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Syvonia", "", "")]
         enitSyvonia,

         /// <summary>
         /// Interface for CAD to Inform IQ interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "IQ Data Feeder", "", "")]
         enitInformIQ,

         /// <summary>
         /// Interface for eCitation Import service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "eCitation Import", "", "")]
         enitECitationImport,

         /// <summary>
         /// Interface for TRACS eCitation Import service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "TRACS eCitation Import", "", "")]
         enitTRACSECitationImport,

         /// <summary>
         /// Interface for MBCC - Detention and Data Information System
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "MBCC Detention Data Information System", "", "")]
         enitMTDDIS,

         /// <summary>
         /// Interface for CAD Alarm service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "CAD Alarm", "", "")]
         enitAlarm,

         /// <summary>
         /// Interface for AVL Server
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "AVL Server", "", "")]
         enitAVLServer,

         /// <summary>
         /// State Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "State Interface", "", "")]
         enitStatePlug,

         /// <summary>
         /// State Additional Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "State Additional Interface", "", "")]
         enitStateConnection,

         /// <summary>
         /// Interface for Fox Export to a Host
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Fox Host", "", "")]
         enitFoxHost,

         /// <summary>
         /// Interface for Export Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Export Service", "", "")]
         enitExportService,

         /// <summary>
         /// Cogent AFIS Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Pelvalio", "", "")]
         enitPelvalio,

         /// <summary>
         /// Interface for CAD to RMS eCitation data export
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "PELDEVEX Citation Export", "", "")]
         enitPELDEVEXCitation,

         /// <summary>
         /// Sagem Morpho Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Sagem Morpho", "", "")]
         enitSagemMorpho,

         /// <summary>
         /// Racial Profile Export Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Racial Profile Export", "", "")]
         enitRacialProfileExport,

         /// <summary>
         /// Import Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Import Service", "", "")]
         enitImportService,

         /// <summary>
         /// PELDEVEX Import Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "PELDEVEX Import Service", "", "")]
         enitPELDEVEXImport,

         /// <summary>
         /// CAD NY eCitation Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "NY eCitation", "", "")]
         enitNorbeTec,

         /// <summary>
         /// ZenlaVel Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "ZenlaVel", "", "")]
         enitZenlaVel,

         /// <summary>
         /// VisiCad Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "VisiCad", "", "")]
         enitVisiCad,

         /// <summary>
         /// Crash Export Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Crash Export Service", "", "")]
         enitCrashExportService,

         /// <summary>
         /// Service Manager
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Service Manager", "", "")]
         enitServiceManager,

         /// <summary>
         /// New World Cross Agency
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "New World Cross Agency", "", "")]
         enitNewWorldXA,

         /// <summary>
         /// Mobile Device Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Mobile Device Interface", "", "")]
         enitMblDeviceInterface,

         /// <summary>
         /// Hub2Hub
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Hub to Hub", "", "")]
         enitHub2Hub,

         /// <summary>
         /// Tear Sheet
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Tear Sheet Poller", "", "")]
         enitTearSheet,


         /// <summary>
         /// CAD Protections Export to PELDEVEX
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "PELDEVEX Protection Export", "", "")]
         enitPELDEVEXProtection,

         /// <summary>
         /// Audit Report Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Audit Report", "", "")]
         enitAuditReport,

         /// <summary>
         /// Cad To Cad Service
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Cad2Cad Interface", "", "")]
         enitCad2Cad,

         /// <summary>
         /// Interface for Court Complaint Update
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Court Complaint Update", "", "")]
         enitCourtComplaintUpdate,

         /// <summary>
         /// Inform IQ MPS Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "IQ Mps Data Feeder", "", "")]
         enitInformIQMps,

         /// <summary>
         /// Field Ops Interface
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Field Ops Interface", "", "")]
         enitFieldOpsInterface,

         /// <summary>
         /// Interface for Matrix Pointe
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Matrix Pointe", "", "")]
         enitMatrixPointe,

         /// <summary>
         /// Interface for Tellus
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "Tellus Interface", "", "")]
         enitTellusInterface,

         /// <summary>
         /// Interface for MA CCS Citation Import
         /// </summary>
         [QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttribute("", "MA CCS Citation Import", "", "")]
         enitMACCSCitationImport,
         Coplink = enitCoplink,
         IMPEXP = enitExportService, IQMps = enitInformIQMps, RMSExport = enitAuditReport, CadExchange = enitCADExchange,
         MELMEDOR_SERVER = enitMelmeDor,
         Hub2Hub = enitHub2Hub, MessageImport = enitPELDEVEXImport,
         ZENRETOR = enitZenretor, eDataShare = enitTRACSECitationImport,
         TELLUS = enitTellusInterface, FIELDOPS = enitFieldOpsInterface, MOBILEDEVICE = enitMblDeviceInterface, UNKNOWN = enitUnknown,

     }

 }
