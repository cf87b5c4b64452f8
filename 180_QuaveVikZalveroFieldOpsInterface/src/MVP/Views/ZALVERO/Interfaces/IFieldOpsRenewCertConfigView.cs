/*
 * Exposes only the certificate-renewal settings, as one FieldOpsRenewCertConfigString that can be
 * read and replaced, plus a read-only IsDirty flag.
 */
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    public interface IFieldOpsRenewCertConfigView
    {
        #region Properties

        FieldOpsRenewCertConfigString FieldOpsRenewCertConfig { get; set; }


        bool IsDirty { get; }

        #endregion
    }
}
