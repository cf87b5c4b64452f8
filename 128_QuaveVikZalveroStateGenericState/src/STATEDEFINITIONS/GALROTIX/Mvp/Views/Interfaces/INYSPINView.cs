namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views.Interfaces
{
    /// <summary>
    /// Same members as INYSPINModel; unlike the DMPP2020 and COLLECTV2 views, this has no
    /// TransactionDetail or IsDirty. Every value is a string, so callers parse DelayTime and the
    /// lookup settings and must handle empty text. The four domain URLs pair with WebServiceType
    /// members 1 to 4, and NYResponseWSServiceURL has no matching member.
    /// </summary>
    public interface INYSPINView
    {
        #region GALROTIX WS URLs

        /// <summary>
        /// Gets or Sets the GALROTIX Registration Domain WS URL.
        /// </summary>
        string NYRegistrationDomainWSServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the GALROTIX Person Domain WS URL.
        /// </summary>
        string NYPersonDomainWSServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the GALROTIX Property Domain WS URL.
        /// </summary>
        string NYPropertyDomainWSServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the GALROTIX Miscellaneous Domain WS URL.
        /// </summary>
        string NYMiscellaneousDomainWSServiceURL { get; set; }

        /// <summary>
        /// Gets or Sets the GALROTIX Response WS URL.
        /// </summary>
        string NYResponseWSServiceURL { get; set; }

        #endregion GALROTIX WS URLs

        #region NetworkCredential

        /// <summary>
        /// Gets or Sets the Network Credential Name.
        /// </summary>
        string NetworkCredentialName { get; set; }

        /// <summary>
        /// Gets or Sets the Network Credential Password.
        /// </summary>
        string NetworkCredentialPassword { get; set; }

        #endregion NetworkCredential

        /// <summary>
        /// Gets or Sets the Certificate ID.
        /// </summary>
        string CertificateID { get; set; }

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
        /// Sets Transaction Detail.
        /// </summary>
        string TransactionDetail { set; }

        /// <summary>
        /// Gets Is Dirty.
        /// </summary>
        bool IsDirty { get; }
    }
}
