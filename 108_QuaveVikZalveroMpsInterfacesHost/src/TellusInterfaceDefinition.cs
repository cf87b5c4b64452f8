using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host
{
    /// <summary>
    /// The Tellus interface that this host runs: its name and caption, the trace settings of the
    /// "TellusInt" log, the host setup record that HostService saves ("FPSETUP") and the settings record
    /// that holds the Tellus connector configuration.
    /// </summary>
    public class TellusInterfaceDefinition : IInterfaceDefinition
    {
        public string InterfaceName { get; set; } = "Tellus Interface";

        public string InterfaceErrorCaption { get; set; } = "ZALVERO Tellus Interface";

        public string TraceSettingConstant { get; set; } = "TellusInt";

        public string TraceFileName { get; set; } = "TellusInterface.log";

        public string HostSetupSettingConstant { get; set; } = "FPSETUP";

        public string InterfaceType { get; set; } = "TELLUS";

        public string InterfaceConnectorSettingID { get; set; } = "TELLUSCON";
    }
}
