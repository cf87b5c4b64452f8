using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Enums;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.WPFCustomControls;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views.Interfaces
{
    /// <summary>
    /// Mirrors ICOLLECTV2Model member for member, plus TransactionDetail and IsDirty, so a setting
    /// added to the model belongs here too. All values are strings, so callers parse DelayTime and
    /// the lookup settings and must handle empty text. Unlike the DMPP2020 view, it holds service
    /// URLs and credentials in place of an IP address and ports.
    /// </summary>
    public interface ICOLLECTV2View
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

        /// <summary>
        /// Sets the Transaction Detail.
        /// </summary>
        string TransactionDetail { set; }

        /// <summary>
        /// Gets the view is modified flag.
        /// </summary>
        bool IsDirty { get; }
    }
}
