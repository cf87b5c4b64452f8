namespace BtrieveConnection
{
    /// <summary>
    /// Defines the InformCADCallRecord Class
    /// </summary>
    public class InformCADCallRecord
    {

        /// <summary>
        /// Record of ActiveYN
        /// </summary>
        public string ActiveYN = "Y";

        /// <summary>
        /// Record of E911Date
        /// </summary>
        public string E911Date = string.Empty;

        /// <summary>
        /// Record of E911Time
        /// </summary>
        public string E911Time = string.Empty;

        /// <summary>
        /// Record of PhoneNumber
        /// </summary>
        public string PhoneNumber = string.Empty;

        /// <summary>
        /// Record of CustomerName
        /// </summary>
        public string CustomerName = string.Empty;

        /// <summary>
        /// Record of Location
        /// </summary>
        public string Location = string.Empty;

        /// <summary>
        /// Record of StreetNum
        /// </summary>
        public string StreetNum = string.Empty;

        /// <summary>
        /// Record of StreetName
        /// </summary>
        public string StreetName = string.Empty;

        /// <summary>
        /// Record of StreetSuf
        /// </summary>
        public string StreetSuf = string.Empty;

        /// <summary>
        /// Record of StreetApt
        /// </summary>
        public string StreetApt = string.Empty;

        /// <summary>
        /// Record of StreetPreDir
        /// </summary>
        public string StreetPreDir = string.Empty;

        /// <summary>
        /// Record of StreetPostDir
        /// </summary>
        public string StreetPostDir = string.Empty;

        /// <summary>
        /// Record of Building
        /// </summary>
        public string Building = string.Empty;

        /// <summary>
        /// Record of City
        /// </summary>
        public string City = string.Empty;

        /// <summary>
        /// Record of Jur
        /// </summary>
        public string Jur = string.Empty;

        /// <summary>
        /// Record of State
        /// </summary>
        public string State = string.Empty;

        /// <summary>
        /// Record of Zip
        /// </summary>
        public string Zip = string.Empty;

        /// <summary>
        /// Record of ClassofService
        /// </summary>
        public string ClassofService = string.Empty;

        /// <summary>
        /// Record of ReasonText
        /// </summary>
        public string ReasonText = string.Empty;

        /// <summary>
        /// Record of Narrative
        /// </summary>
        public string Narrative = string.Empty;

        /// <summary>
        /// Creates a new instance of the InformCADCallRecord Class
        /// </summary>
        public InformCADCallRecord()
        {}
    }
}
