
namespace QuaveVik.Zalvero.Common.Enumerations.Submissions
{
    /// <summary>
    /// Every member has an empty code, so the caption is the only text attached. Numbers come from
    /// position: Zenretor is 0 and also what an unset field reads as, Ibr is 1, and CTCISSEarlyArrest
    /// is 37. Inserting a member anywhere above shifts every later number, so add new kinds
    /// directly before Unknown, where the next one takes 38.
    /// </summary>
    public enum SubmissionType
    {
        /// <summary>
        ///   The Zenretor share submission type.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Zenretor Data Share")]
        Zenretor,

        /// <summary>
        ///   The IBR submission type.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "NIBRS Reporting")]
        Ibr,

        /// <summary>
        ///   The ECitation submission type.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Citation")]
        ECitation,

        /// <summary>
        ///   The regional data share submission.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Regional Data Share")]
        RegionalDataShare,

        /// <summary>
        ///   The DVSA submission.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Domestic Violence/Sexual Assault")]
        DVSA,

        /// <summary>
        ///   The justice system.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Justice System")]
        JusticeSystem,

        /// <summary>
        ///   The crash report.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Crash Report")]
        CrashReport,

        /// <summary>
        ///   RISS.NET
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "RISS.NET")]
        RISSNET,

        /// <summary>
        ///   The racial profile
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Racial Profile")]
        RacialProfile,

        /// <summary>
        ///   The parking ticket import.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Parking Ticket Import")]
        ParkingTicketImport,

        /// <summary>
        ///   The parking ticket export.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Parking Ticket Export")]
        ParkingTicketExport,

        /// <summary>
        ///   The Coplink interface.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Coplink Interface")]
        Coplink,

        /// <summary>
        ///   The MBCC.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "MBCC Detention Data Information System")]
        MTDDIS,

        /// <summary>
        ///   The TorraNex.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "TorraNex")]
        ValdeRa,

        /// <summary>
        ///   The LinX interface.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "LinX Interface")]
        LinX,

        /// <summary>
        ///   The PELDEVEX complaint.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX Complaint")]
        PELDEVEXComplaint,

        /// <summary>
        ///   The PELDEVEX CAAFF.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX CAAFF")]
        JONECAAFF,

        /// <summary>
        ///   The PELDEVEX UCT.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX UCT")]
        JONEUCTExport,

        /// <summary>
        ///   The PELDEVEX NIBRS UCT map export.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX NIBRS UCT Map")]
        JONENIBRSUCTMap,

        /// <summary>
        ///   The PELDEVEX Disposition.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX Disposition")]
        PELDEVEXDisposition,

        /// <summary>
        ///   QuaviNor.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "QuaviNor")]
        QuaviNor,

        /// <summary>
        ///   Generic RMS.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Generic RMS")]
        GenericRMS,

        /// <summary>
        ///   Syvonia.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Syvonia")]
        Syvonia,

        /// <summary>
        ///   Fingerprint.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Fingerprint Interface")]
        Fingerprint,

        /// <summary>
        ///   Inform IQ.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Inform IQ Data Feeder")]
        InformIQ,

        /// <summary>
        /// eCitation Import
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "eCitation Import")]
        ECitationImport,

        /// <summary>
        /// TRACS eCitation Import
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "TRACS eCitation Import")]
        TRACSECitationImport,

        /// <summary>
        ///   The PELDEVEX Protection Order.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "PELDEVEX Protection Order")]
        PELDEVEXProtectionOrder,

        /// <summary>
        ///   Audit Report
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Audit Report")]
        AuditReport,

        /// <summary>
        ///   Criminal Complaint (EACC)
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "MA Complaint (EACC)")]
        EACCComplaint,

        /// <summary>
        ///   Criminal Complaint
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Criminal Complaint")]
        CriminalComplaint,

        /// <summary>
        ///   Import (EACC)
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "MA Import (EACC)")]
        EACCImport,

        /// <summary>
        /// Use of Force
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Use Of Force")]
        UseOfForce,

        /// <summary>
        ///   Matrix Pointe
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "Matrix Pointe")]
        MatrixPointe,

        /// <summary>
        ///   IBR Delete
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "IBR Delete")]
        IbrDelete,

        /// <summary>
        ///   DVSA Export
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "DVSA Export")]
        DVSAExport,

        /// <summary>
        ///   MA CCS Citation Import for PACE submissions
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "MA CCS Citation Import")]
        MACCSCitationImport,

        /// <summary>
        ///   CT CISS early arrest export
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "CT CISS Early Arrest")]
        CTCISSEarlyArrest,

        /// <summary>
        /// Unknown is pinned to 99 so it keeps its number as members are added before it. C# allows
        /// duplicate enum values without complaint, so if the members before it ever reached 99 one
        /// would share Unknown's value. A member placed after it without a number would take 100.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "MPS Report")]
        MPSReport,

        [PerformEnumeration(Value = "", Caption = "Unknown")]
        Unknown = 99,
        None = Unknown, SubmissionTypeNone = Unknown, Unassigned = Unknown,
        PELDEVEX_CAAFF_TO_APPEAR = JONECAAFF, PELDEVEX_UCT = JONEUCTExport, PELDEVEX_NIBRS_MAP = JONENIBRSUCTMap, PELDEVEX_DISPOSITION = PELDEVEXDisposition
    }
}
