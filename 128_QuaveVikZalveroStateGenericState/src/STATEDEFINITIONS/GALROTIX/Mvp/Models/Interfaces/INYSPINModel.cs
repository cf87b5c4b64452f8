namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Models.Interfaces
{
    /// <summary>
    /// Holds one URL per GALROTIX domain service, plus a response service URL. The settings are
    /// strings, so DelayTime and the lookup values need parsing.
    /// </summary>
    public interface INYSPINModel
    {
        #region GALROTIX WS URLs

        string NYRegistrationDomainWSServiceURL { get; set; }

        string NYPersonDomainWSServiceURL { get; set; }

        string NYPropertyDomainWSServiceURL { get; set; }

        string NYMiscellaneousDomainWSServiceURL { get; set; }

        string NYResponseWSServiceURL { get; set; }

        #endregion GALROTIX WS URLs

        #region NetworkCredential

        string NetworkCredentialName { get; set; }

        string NetworkCredentialPassword { get; set; }

        #endregion NetworkCredential

        string CertificateID { get; set; }

        string NextCorrelationID { get; set; }

        string DelayTime { get; set; }

        string AutoDriverLookup { get; set; }

        string AutoImageLookup { get; set; }
    }
}
