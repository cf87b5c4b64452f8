using QuaveVik.Zalvero.CadExchange.Host.Common;

namespace QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces
{
    /// <summary>
    /// The Interface Settings View Interface, namely DisplayInterfaceSettingsView.
    /// </summary>
    public interface IInterfaceSettingsView
    {
        /// <summary>
        /// Gets or sets the initialize interval.
        /// </summary>
        /// <value>The initialize interval.</value>
        int InitializeInterval { get; set; }

        /// <summary>
        /// Gets or sets the polling interval.
        /// </summary>
        /// <value>The polling interval.</value>
        int PollingInterval { get; set; }

        /// <summary>
        /// Gets or sets the dispatch delay interval.
        /// </summary>
        /// <value>The dispatch delay interval.</value>
        int DispatchDelayInterval { get; set; }

        /// <summary>
        /// Gets or sets the login ID.
        /// </summary>
        /// <value>The login ID.</value>
        string LoginID { get; set; }

        /// <summary>
        /// Gets or sets the MPS data directory.
        /// </summary>
        /// <value>The MPS data directory.</value>
        string MpsDataDirectory { get; set; }

        /// <summary>
        /// Gets or sets the DEP FILE directory.
        /// </summary>
        /// <value>The DEP FILE directory.</value>
        string DepFileDirectory { get; set; }

        /// <summary>
        /// Gets or sets the EXE FILE directory.
        /// </summary>
        /// <value>The EXE FILE directory.</value>
        string ExeFileDirectory { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [auto start].
        /// </summary>
        /// <value><c>true</c> if [auto start]; otherwise, <c>false</c>.</value>
        bool AutoStart { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is debug.
        /// </summary>
        /// <value><c>true</c> if debug; otherwise, <c>false</c>.</value>
        bool Debug { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [XSD validation].
        /// </summary>
        /// <value><c>true</c> if [XSD validation]; otherwise, <c>false</c>.</value>
        bool XsdValidation { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }

        /// <summary>
        /// Shows the validation errors.
        /// </summary>
        /// <param name="errorMessages">The error messages.</param>
        void ShowValidationErrors(ErrorMessageCollection errorMessages);
    }
}
