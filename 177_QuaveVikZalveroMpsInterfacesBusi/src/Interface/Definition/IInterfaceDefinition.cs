namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition
{
    /// <summary>
    /// Interface Definition
    /// </summary>
    public interface IInterfaceDefinition
    {
        /// <summary>
        /// Gets or Sets Interface Name
        /// </summary>
        string InterfaceName { get; set; }

        /// <summary>
        /// Gets or Sets InterfaceErrorCaption
        /// </summary>
        string InterfaceErrorCaption { get; set; }

        /// <summary>
        /// Gets or Sets TraceSettingConstant
        /// </summary>
        string TraceSettingConstant { get; set; }

        /// <summary>
        /// Gets or Sets TraceFileName
        /// </summary>
        string TraceFileName { get; set; }

        /// <summary>
        /// Gets or Sets HostSetupSettingConstant
        /// </summary>
        string HostSetupSettingConstant { get; set; }

        /// <summary>
        /// Gets or Sets InterfaceType
        /// </summary>
        string InterfaceType { get; set; }

        /// <summary>
        /// Gets or Sets InterfaceConnectorSettingID
        /// </summary>
        string InterfaceConnectorSettingID { get; set; }
    }
}
