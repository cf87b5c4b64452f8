namespace QuaveVik.IQ.Api.Domain.MasterEvent
{
    /// <summary>
    /// MasterEvent object for Event
    /// </summary>
    /// <remarks>
    ///  Charge
    /// Law Records Management System
    /// </remarks>
    public class MNCharge
    {
        /// <summary>
        /// Charge Severity Value
        /// </summary>
        public int? ChargeSeverityValue { get; set; }

        /// <summary>
        /// Charge Severity Code
        /// </summary>
        public string ChargeSeverityCode { get; set; }

        /// <summary>
        /// Charge Severity Text
        /// </summary>
        public string ChargeSeverityText { get; set; }
        /// <summary>
        /// Statute and UCR each form a code and text pair. Set or clear them together.
        /// </summary>
        public string StatuteCode { get; set; }
        public string StatuteText { get; set; }
        public string UcrCode { get; set; }
        public string UcrText { get; set; }
    }
}
