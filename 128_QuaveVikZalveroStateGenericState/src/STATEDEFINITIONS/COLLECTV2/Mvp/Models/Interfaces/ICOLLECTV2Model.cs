namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Models.Interfaces
{
    /// <summary>
    /// Configuration held for COLLECTV2. Every member is a string, DelayTime and the lookup
    /// settings included, so an empty or non-numeric value must be handled wherever it is parsed.
    /// ICOLLECTV2View carries the same members, so additions belong in both.
    /// </summary>
    public interface ICOLLECTV2Model
    {
        /// <summary>
        /// Gets or Sets the Person Vehicle Boat Query Service URL.
        /// </summary>
        string PersonVehicleBoatQueryServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the Correlated Message Service URL.
        /// </summary>
        string CorrelatedMessageServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the Case File Query Service URL.
        /// </summary>
        string CaseFileQueryServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the Network Credential Name.
        /// </summary>
        string NetworkCredentialName { get; set; }

        /// <summary>
        /// Gets or Sets the Network Credential Password.
        /// </summary>
        string NetworkCredentialPassword { get; set; }

        /// <summary>
        /// Gets or Sets the ServiceHeader Source ORI.
        /// </summary>
        string ServiceHeaderSourceORI { get; set; }

        /// <summary>
        /// Gets or Sets the ServiceHeader UserID.
        /// </summary>
        string ServiceHeaderUserID { get; set; }

        /// <summary>
        /// Gets or Sets the Next Correlation ID.
        /// </summary>
        string NextCorrelationID { get; set; }

        /// <summary>
        /// Gets or Sets the Acknowledgement Wait Time.
        /// </summary>
        string DelayTime { get; set; }

        /// <summary>
        /// Gets or Sets Is Auto Driver Lookup.
        /// </summary>
        string AutoDriverLookup { get; set; }

        /// <summary>
        /// Gets or Sets Is Auto Image Lookup.
        /// </summary>
        string AutoImageLookup { get; set; }
    }
}
