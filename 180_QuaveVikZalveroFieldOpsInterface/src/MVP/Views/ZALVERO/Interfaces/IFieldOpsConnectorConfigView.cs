/*
 * Exposes the connector configuration as one FieldOpsConnConfigString, plus a read-only IsDirty
 * flag.
 */
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces
{
    public interface IFieldOpsConnectorConfigView
    {
        #region Properties

        FieldOpsConnConfigString FieldOpsConnectorConfig { get; set; }

        /// <summary>
        /// These three flags are separate bools, so any combination, including none or all of them,
        /// can be set.
        /// </summary>
        bool UsePoliceConfig { get; set; }
        bool UseFireConfig { get; set; }
        bool UseEMSConfig { get; set; }


        bool IsDirty { get; }

        #endregion
    }
}
