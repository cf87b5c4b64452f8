namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// This class does not check the limit of 4 on SMTCode, so whoever sets it must.
    /// </summary>
    public class BodyMark
    {
        public string BodyLocation { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// SMT: Scars, Marks and Tattoos FBI code, limit 4
        /// </summary>
        public string SMTCode { get; set; }

        /// <summary>
        /// SMT: Scars, Marks and Tattoos FBI description
        /// </summary>
        public string SMTDescription { get; set; }
    }
}
