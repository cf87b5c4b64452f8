using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Main interface for an Import or Export plugin.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// The SendNotification event for the Import/Export services.
        /// </summary>
        event SendNotificationEventHandler SendNotification;
        
        /// <summary>
        /// Identifier for this plugin.
        /// </summary>
        string PluginId { get; }

        /// <summary>
        /// Xsl transform (xslt file) name appropriate for this implementation.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// The data direction for this Import/Export plugin
        /// </summary>
        DataDirectionType DataDirection { get; }
        /// <summary>
        /// Unlike PluginId and Description, this member is settable, so the host can assign it
        /// after the plugin is created.
        /// </summary>
        string ZalveroSystem { get; set; }
        
        /// <summary>
        /// Last error message that occurred from the interface. Can be used for display to the user.
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// A DBHelper object given from the calling application. 
        /// </summary>
        DBHelper DatabaseHelper { get; set; }

        /// <summary>
        /// Sets a value indicating whether the interface should print to debug.txt or not (during development).
        /// </summary>
        bool DebugMode { set; }

        /// <summary>
        /// The location for the interface logs. Pass from the calling application.
        /// </summary>
        string DebugFolder { get; set; }
     
        /// <summary>
        /// Sets a value indicating whether to use VB6 or new logging
        /// </summary>
        bool UseVB6Logging { get; set; }

        /// <summary>
        /// Initialize's the interface by providing it with clients' implementations of certain interface things (db, logging, etc.)
        /// </summary>
        void Initialize(QuasaLin environment);
        /// <summary>
        /// Overload that also decides whether the InterfacePoller starts during initialization.
        /// IImport.Username supplies the identity the poller uses.
        /// </summary>
        void Initialize(QuasaLin environment, bool startInterfacePoller);
    }
}
