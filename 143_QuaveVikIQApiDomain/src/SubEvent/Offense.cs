namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// SubEvent object for Event
    /// </summary>
    /// <remarks>
    /// Offense
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class Offense
    {
        /// <summary>
        /// Approving Officer Name
        /// </summary>
        public string ApprovingOfficerName { get; set; }

        /// <summary>
        /// Bias Motivation Code
        /// </summary>
        public string BiasMotivationCode { get; set; }

        /// <summary>
        /// Bias Motivation Text
        /// </summary>
        public string BiasMotivationText { get; set; }

        /// <summary>
        /// Cargo Theft Flag
        /// </summary>
        public bool? CargoTheftFlag { get; set; }

        /// <summary>
        /// Circumstance Code
        /// </summary>
        public string CircumstanceCode { get; set; }

        /// <summary>
        /// Circumstance Text
        /// </summary>
        public string CircumstanceText { get; set; }

        /// <summary>
        /// Completed Code
        /// </summary>
        public string CompletedCode { get; set; }

        /// <summary>
        /// Completed Text
        /// </summary>
        public string CompletedText { get; set; }

        /// <summary>
        /// Completed Flag
        /// </summary>
        public bool? CompletedFlag { get; set; }

        /// <summary>
        /// Drug Use Flag
        /// </summary>
        public bool? DrugUseFlag { get; set; }

        /// <summary>
        /// Charge Count
        /// </summary>
        public long? ChargeCount { get; set; }

        /// <summary>
        /// Degree
        /// </summary>
        public string Degree { get; set; }

        /// <summary>
        /// Domestic Violence Text
        /// </summary>
        public string DomesticViolenceText { get; set; }

        /// <summary>
        /// Drug Use Text
        /// </summary>
        public string DrugUseText { get; set; }

        /// <summary>
        /// Entry 1 Code
        /// </summary>
        public string Entry1Code { get; set; }

        /// <summary>
        /// Entry 1 Text
        /// </summary>
        public string Entry1Text { get; set; }

        /// <summary>
        /// Felony or Misdemeanor Code
        /// </summary>
        public string FelonyorMisdemeanorCode { get; set; }

        /// <summary>
        /// Felony or Misdemeanor Text
        /// </summary>
        public string FelonyorMisdemeanorText { get; set; }

        /// <summary>
        /// Method Operation 1 Code
        /// </summary>
        public string MethodOperation1Code { get; set; }

        /// <summary>
        /// Method Operation 1 Text
        /// </summary>
        public string MethodOperation1Text { get; set; }

        /// <summary>
        /// Related To
        /// </summary>
        public string RelatedTo { get; set; }

        /// <summary>
        /// Statue Code 1
        /// </summary>
        public string StatuteCode1 { get; set; }

        /// <summary>
        /// Statue Text 1
        /// </summary>
        public string StatuteText1 { get; set; }

        /// <summary>
        /// UCR Code 1
        /// </summary>
        public string UCRCode1 { get; set; }

        /// <summary>
        /// UCR Text 1
        /// </summary>
        public string UCRText1 { get; set; }
    }
}
