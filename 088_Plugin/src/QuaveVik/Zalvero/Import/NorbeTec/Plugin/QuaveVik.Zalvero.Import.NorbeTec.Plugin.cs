/*
 * Enumerations whose member names become the XML text when serialized, so renaming any member
 * changes the values written and accepted.
 */
namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
    public enum CaseIdentifierCasetype
    {
        incident,
        arrest,
        citation,
        accident,
        warrant,
        fieldinterview,
        order,
    }
    public enum CitationStatusType
    {
        E,
        V,
        M,
        W,
        A,
        C,
        L,
    }
    public enum CleryType
    {
        O,
        R,
        N,
        P,
    }
    public enum CrimeClassificationType
    {
        F,
        M,
        N,
        O,
        V,
    }
    public enum EntityRoleType
    {
        Operator,
        Owner,
    }
    public enum InfractionType
    {
        C,
        I,
    }
    public enum IssueMethodType
    {
        A,
        H,
        M,
    }
    public enum IssuedToType
    {
        O,
        W,
    }
    public enum OfficerRoleType
    {
        Approving,
        Reporting,
        Assisting,
        Booking,
        Court,
        Detective,
        /// <summary>
        /// XmlEnum maps this member to text containing spaces, which an identifier cannot hold, so
        /// only that exact spelling is written and read back.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("Access Locked To")]
        AccessLockedTo,
        Arresting,
        Complaining,
    }
    public enum TransactionType
    {
        Insert,
        Update,
        Delete,
    }
}
