namespace QuaveVik.Zalvero.Fox.Host.Models.Interfaces
{
    /// <summary>
    /// Interface used to talk a <see cref="InputConfigModel"/>)
    /// </summary>
    public interface IInputConfigModel
    {
        /// <summary>
        /// Gets or sets the watcher folder.
        /// </summary>
        /// <value>The watcher folder.</value>
        string WatcherFolder { get; set; }
        
        /// <summary>
        /// Gets or sets the file drop folder.
        /// </summary>
        /// <value>The file drop folder.</value>
        string FileDropFolder { get; set; }

        /// <summary>
        /// Gets or sets the trace log folder.
        /// </summary>
        /// <value>The trace log folder.</value>
        string TraceLogFolder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [trace enabled].
        /// </summary>
        /// <value><c>true</c> if [trace enabled]; otherwise, <c>false</c>.</value>
        bool TraceEnabled { get; set; }
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Models.Interfaces
{

    /// <summary>
    /// Interface used to talk a <see cref="MainWindowModel"/>)
    /// </summary>
    public interface IMainWindowModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether [auto start].
        /// </summary>
        /// <value><c>true</c> if [auto start]; otherwise, <c>false</c>.</value>
        bool AutoStart { get; set; }

        /// <summary>
        /// Gets or sets the rms data path.
        /// </summary>
        /// <value>The rms data path.</value>
        string RmsDataPath { get; set; }
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Models.Interfaces
{

    /// <summary>
    /// Interface used to talk a <see cref="OutputConfigModel"/>)
    /// </summary>
    public interface IOutputConfigModel
    {
        /// <summary>
        /// Gets or sets the IP address.
        /// </summary>
        /// <value>The IP address.</value>
        string IPAddress { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        string Port { get; set; }

        /// <summary>
        /// Gets or sets the retry interval.
        /// </summary>
        /// <value>The retry interval.</value>
        string RetryInterval { get; set; }

        /// <summary>
        /// Gets or sets the retry attempts.
        /// </summary>
        /// <value>The retry attempts.</value>
        string RetryAttempts { get; set; }
        
        /// <summary>
        /// Gets or sets the next exchange ID.
        /// </summary>
        /// <value>The next exchange ID.</value>
        string NextExchangeID { get; set; }

        /// <summary>
        /// Gets or sets the client ORI.
        /// </summary>
        /// <value>The client ORI.</value>
        string ClientORI { get; set; }

        /// <summary>
        /// Gets or sets the DST.
        /// </summary>
        /// <value>The DST.</value>
        string DST { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use encryption].
        /// </summary>
        /// <value><c>true</c> if [use encryption]; otherwise, <c>false</c>.</value>
        bool UseEncryption { get; set; }

        /// <summary>
        /// Gets or sets the major version.
        /// </summary>
        /// <value>The major version.</value>
        string MajorVersion { get; set; }

        /// <summary>
        /// Gets or sets the minor version.
        /// </summary>
        /// <value>The minor version.</value>
        string MinorVersion { get; set; }
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Services.Interfaces
{
    using QuaveVik.Zalvero.Fox.Host.Models;

    /// <summary>
    /// Services used to manipulate a InputConfig.
    /// </summary>
    public interface IInputConfigService
    {
        /// <summary>
        /// Saves the watcher folder.
        /// </summary>
        /// <param name="inputConfigModel">The input config model.</param>
        void SaveWatcherFolder(InputConfigModel inputConfigModel);

        /// <summary>
        /// Gets the watcher folder.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The watcher folder.</returns>
        string GetWatcherFolder(string key);

        /// <summary>
        /// Saves the file drop folder.
        /// </summary>
        /// <param name="inputConfigModel">The input config model.</param>
        void SaveFileDropFolder(InputConfigModel inputConfigModel);

        /// <summary>
        /// Gets the file drop folder.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The file drop folder.</returns>
        string GetFileDropFolder(string key);

        /// <summary>
        /// Saves the trace log folder.
        /// </summary>
        /// <param name="inputConfigModel">The input config model.</param>
        void SaveTraceLogFolder(InputConfigModel inputConfigModel);

        /// <summary>
        /// Gets the trace log folder.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The trace log folder.</returns>
        string GetTraceLogFolder(string key);

        /// <summary>
        /// Saves the trace enabled.
        /// </summary>
        /// <param name="inputConfigModel">The input config model.</param>
        void SaveTraceEnabled(InputConfigModel inputConfigModel);

        /// <summary>
        /// Gets the trace enabled.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The trace enabled.</returns>
        bool GetTraceEnabled(string key);
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Services.Interfaces
{
    using QuaveVik.Zalvero.Fox.Host.Models;

    /// <summary>
    /// Services used to manipulate a MainWindow.
    /// </summary>
    public interface IMainWindowService
    {
        /// <summary>
        /// Saves the auto start.
        /// </summary>
        /// <param name="mainWindowModel">The main window model.</param>
        void SaveAutoStart(MainWindowModel mainWindowModel);

        /// <summary>
        /// Gets the auto start.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The auto start.</returns>
        bool GetAutoStart(string key);

        /// <summary>
        /// Saves the rms data path.
        /// </summary>
        /// <param name="mainWindowModel">The main window model.</param>
        void SaveRmsDataPath(MainWindowModel mainWindowModel);

        /// <summary>
        /// Gets the rms data path.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The rms data path.</returns>
        string GetRmsDataPath(string key);

        /// <summary>
        /// Saves the rms exe path.
        /// </summary>
        /// <param name="mainWindowModel">The main window model.</param>
        void SaveRmsExePath(MainWindowModel mainWindowModel);

        /// <summary>
        /// Gets the rms exe path.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The rms exe path.</returns>
        string GetRmsExePath(string key);
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Services.Interfaces
{
    using QuaveVik.Zalvero.Fox.Host.Models;

    /// <summary>
    /// Services used to manipulate an OutputConfig.
    /// </summary>
    public interface IOutputConfigService
    {
        /// <summary>
        /// Saves the IP address.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveIPAddress(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the IP address.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The IP address.</returns>
        string GetIPAddress(string key);

        /// <summary>
        /// Saves the port.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SavePort(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The port.</returns>
        string GetPort(string key);

        /// <summary>
        /// Saves the retry interval.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveRetryInterval(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the retry interval.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The retry interval.</returns>
        string GetRetryInterval(string key);

        /// <summary>
        /// Saves the retry attempts.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveRetryAttempts(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the retry attempts.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The retry attempts.</returns>
        string GetRetryAttempts(string key);

        /// <summary>
        /// Saves the next exchange ID.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveNextExchangeID(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the next exchange ID.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The next exchange ID.</returns>
        string GetNextExchangeID(string key);

        /// <summary>
        /// Saves the use encryption.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveUseEncryption(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the use encryption.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The use encryption.</returns>
        bool GetUseEncryption(string key);

        /// <summary>
        /// Saves the client ORI.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveClientORI(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the client ORI.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The client ORI.</returns>
        string GetClientORI(string key);

        /// <summary>
        /// Saves the DST.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveDST(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the DST.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The DST.</returns>
        string GetDST(string key);

        /// <summary>
        /// Saves the major version.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveMajorVersion(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the major version.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The major version.</returns>
        string GetMajorVersion(string key);

        /// <summary>
        /// Saves the minor version.
        /// </summary>
        /// <param name="outputConfigModel">The output config model.</param>
        void SaveMinorVersion(OutputConfigModel outputConfigModel);

        /// <summary>
        /// Gets the minor version.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The minor version.</returns>
        string GetMinorVersion(string key);
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Views.Interfaces
{

    /// <summary>
    /// Interface used to talk a <see cref="InputConfigView"/>)
    /// </summary>
    public interface IInputConfigView
    {
        /// <summary>
        /// Gets or sets the watcher folder.
        /// </summary>
        /// <value>The watcher folder.</value>
        string WatcherFolder { get; set; }

        /// <summary>
        /// Gets or sets the file drop folder.
        /// </summary>
        /// <value>The file drop folder.</value>
        string FileDropFolder { get; set; }

        /// <summary>
        /// Gets or sets the trace log folder.
        /// </summary>
        /// <value>The trace log folder.</value>
        string TraceLogFolder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [trace enabled].
        /// </summary>
        /// <value><c>true</c> if [trace enabled]; otherwise, <c>false</c>.</value>
        bool TraceEnabled { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }
    }
}

namespace QuaveVik.Zalvero.Fox.Host.Views.Interfaces
{

    /// <summary>
    /// Interface used to talk a <see cref="MainWindowView"/>)
    /// </summary>
    public interface IMainWindowView
    {
        /// <summary>
        /// Gets or sets a value indicating whether [auto start].
        /// </summary>
        /// <value><c>true</c> if [auto start]; otherwise, <c>false</c>.</value>
        bool AutoStart { get; set; }

        /// <summary>
        /// Gets or sets the rms data path.
        /// </summary>
        /// <value>The rms data path.</value>
        string RmsDataPath { get; set; }

        /// <summary>
        /// Gets or sets the rms exe path.
        /// </summary>
        /// <value>The rms exe path.</value>
        string RmsExePath { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        bool IsDirty { get; }
    }
}
