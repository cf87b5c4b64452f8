/*
 * Declares the FoxTalk configuration service. The three directories are properties of the service
 * itself. Every other model setting has its own Save method, and each Save takes the concrete
 * ConfigureFoxTalkModel rather than its interface. GetSetting reads one stored value by key. The
 * interface has no access modifier, so it is internal to the assembly.
 */
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Services.Interfaces
{
    interface IConfigureFoxTalkService
    {
        string ExeDirectory
        { get; set; }

        string CmnDataDirectory
        { get; set; }

        string ExeDataDirectory
        { get; set; }

        #region Public Methods

        /// <summary>
        /// Each Save method takes the whole model, but its name ties it to a single setting.
        /// </summary>
        void SaveRemoteIPAddress(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveRemotePort(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveReconnectInterval(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveNextCorrelationID(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveOwnerLookup(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveUseEncryption(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveAgencyORI(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveFoxTalkDAC(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveFoxTalkMajorVersion(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveFoxTalkMinorVersion(ConfigureFoxTalkModel configureCPIFoxTalkModel);

        void SaveAutoRequestImage(ConfigureFoxTalkModel configureCPIFoxTalkModel);

	    /// <summary>
	    /// Returns a stored setting as a string, looked up by its key.
	    /// </summary>
	    string GetSetting(string key);

        #endregion Public Methods
    }
}
