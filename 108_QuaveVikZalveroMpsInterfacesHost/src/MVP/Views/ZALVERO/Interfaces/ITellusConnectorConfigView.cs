/*
 * The connector config view exposes one TellusConnConfigString value and a read-only dirty flag.
 */
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces
{
    public interface ITellusConnectorConfigView
    {
        TellusConnConfigString TellusConnectorConfig { get; set; }
        bool IsDirty { get; }
    }
}
