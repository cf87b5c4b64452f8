/*
 * Builds the application's folder paths once, at construction, by appending each value from
 * Properties.Settings.Default to the folder the executable started from, and exposes them through
 * read-only properties. Nothing is recomputed afterwards, so a setting changed at run time only
 * reaches instances created later. The properties are hidden from design-time property browsing.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace RemoteConnectionManager.Helpers
{
    class PathManager
    {
        /// <summary>
        /// Field initializers run before the constructor body, so appPath is already set when the
        /// constructor concatenates onto it.
        /// </summary>
        private string appPath = Application.StartupPath;
        /// <summary>
        /// Each attribute names the property that exposes the field; the string has to be kept in
        /// step if the property is renamed.
        /// </summary>
        [AccessedThroughProperty("HTMLPath")]
        private string htmlPath = string.Empty;
        [AccessedThroughProperty("TempPath")]
        private string tempPath = string.Empty;
        [AccessedThroughProperty("LogPath")]
        private string logPath = string.Empty;
        [AccessedThroughProperty("DefaultTablePath")]
        private string defaultTablePath = string.Empty;
        [AccessedThroughProperty("DefaultDevicePath")]
        private string defaultDevicePath = string.Empty;
        [AccessedThroughProperty("DefaultParserPath")]
        private string defaultParserPath = string.Empty;
        [AccessedThroughProperty("DefaultDatabasePath")]
        private string defaultDatabasePath = string.Empty;
        [AccessedThroughProperty("CustomTablePath")]
        private string customTablePath = string.Empty;
        [AccessedThroughProperty("CustomDevicePath")]
        private string customDevicePath = string.Empty;
        [AccessedThroughProperty("CustomParserPath")]
        private string customParserPath = string.Empty;
        [AccessedThroughProperty("CustomDatabasePath")]
        private string customDatabasePath = string.Empty;
        [AccessedThroughProperty("SupportPath")]
        private string supportPath = string.Empty;

        public PathManager()
        {
            // Plain concatenation inserts no separator, so each setting must supply its own; a
            // startup folder C:\App with a setting value \Devices gives C:\App\Devices.
            this.defaultDevicePath = this.appPath + Properties.Settings.Default.DefaultDevicePath;
            this.defaultParserPath = this.appPath + Properties.Settings.Default.DefaultParserPath;
            this.defaultDatabasePath = this.appPath + Properties.Settings.Default.DefaultDatabasePath;
            this.defaultTablePath = this.appPath + Properties.Settings.Default.DefaultTablePath;

            this.customDevicePath = this.appPath + Properties.Settings.Default.CustomDevicePath;
            this.customParserPath = this.appPath + Properties.Settings.Default.CustomParserPath;
            this.customDatabasePath = this.appPath + Properties.Settings.Default.CustomDatabasePath;
            this.customTablePath = this.appPath + Properties.Settings.Default.CustomTablePath;

            // FileManager.CopyFile and MoveFile skip their overwrite message box when the four
            // characters before the destination's last backslash read Temp in any case, so files
            // written into this folder stay silent if its name ends that way.
            this.tempPath = this.appPath + Properties.Settings.Default.TempPath;
            this.htmlPath = this.appPath + Properties.Settings.Default.HtmlPath;
            // Filled from the ErrorLogPath setting, not a setting named LogPath.
            this.logPath = this.appPath + Properties.Settings.Default.ErrorLogPath;

            this.supportPath = this.appPath + Properties.Settings.Default.SupportPath;
        }

        /// <summary>
        /// DefaultValue("") is metadata only; the real value comes from the constructor and is at
        /// least the startup folder, since an empty setting still leaves appPath.
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string HTMLPath { get { return this.htmlPath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string TempPath { get { return this.tempPath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string LogPath { get { return this.logPath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string DefaultTablePath { get { return this.defaultTablePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string DefaultDevicePath { get { return this.defaultDevicePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string DefaultParserPath { get { return this.defaultParserPath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string DefaultDatabasePath { get { return this.defaultDatabasePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string CustomTablePath { get { return this.customTablePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string CustomDevicePath { get { return this.customDevicePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string CustomParserPath { get { return this.customParserPath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string CustomDatabasePath { get { return this.customDatabasePath; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string SupportPath { get { return this.supportPath; } }

    }
}
