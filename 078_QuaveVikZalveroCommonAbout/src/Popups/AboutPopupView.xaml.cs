using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Reflection;
using System.Diagnostics;
using QuaveVik.Zalvero.InstallationConfig;
using System.IO;
using System.Text;

namespace QuaveVik.Zalvero.Common.About.Popups
{
    public partial class AboutPopupView : Window
    {
        #region Constructors
        /// <summary>
        /// If this gets used we can pass along the Description found in the AssemblyInfo.cs and Assembly Information.
        /// </summary>
        public AboutPopupView(System.Collections.Hashtable args, string version, string buildNum)
            : this(args)
        {
            // This runs after the chained constructor, so the caller's version and build replace
            // the values read from the file version info.
            this.ver = version;
            this.build = buildNum;
        }


        /// <summary>
        /// If this gets used we can pass along the Description found in the AssemblyInfo.cs and Assembly Information.
        /// </summary>
        public AboutPopupView(string[] args, string version, string buildNum)
            : this(args)
        {
            this.ver = version;
            this.build = buildNum;
        }
        #endregion

        #region Private Member Declarations

        /// <summary>
        /// This assembly object for the actual type of the derived class has access to all of the information it needs for the app.
        /// </summary>
        private Assembly assembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Nullable so it can be compared against the child's DataContext, which carries the same
        /// bool? value.
        /// </summary>
        internal bool? childPopupExists = false;
        private string m_DiskDatPath = string.Empty;

        string tmp = System.String.Empty;
        #endregion

        #region Public Constructors (Hash and SArgs)

        /// <summary>
        /// MVC here.
        /// CopyRights, Modules, Build Version, Form Caption.
        /// </summary>
        public AboutPopupView(System.Collections.Hashtable args)
        {
            // With null args, InitializeComponent never runs and Loaded is never hooked, so the
            // window has no content.
            if (args != null)
            {
                this.InitializeComponent();
                try
                {
                    // Must be set before GetTempConfigPath below, which reads cmdLine.System and
                    // cmdLine.DiskDatDirectory.
                    cmdLine = new CommandLine(args);

                    //create a System.Reflection.Assembly object for the actual type of the derived class, including Application and Proxy

                    //the AssemblyDescriptionAttribute, AssemblyTitleAttribute, and AssemblyCopyrightAttribute, would be retrieved using the Attribute.GetCustomAttribute method
                    desc = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
                    title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
                    copy = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));


                    FileVersionInfo f = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    ver = f.ProductMajorPart.ToString() + "." + f.ProductMinorPart.ToString();
                    build = f.ProductPrivatePart.ToString();
                    prod = f.ProductName;
                    comp = f.CompanyName;
                    // This also writes the config file when it is absent, so building the window
                    // can create a file in the temp folder.
                    tPath = GetTempConfigPath();

                    // Hooked last. If anything above throws, the handler is never attached and the
                    // labels stay blank.
                    this.Loaded += new RoutedEventHandler(AboutPopupView_Loaded);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// MVC here.
        /// CopyRights, Modules, Build Version, Form Caption.
        /// </summary>
        public AboutPopupView(string[] args)
        {
            if (args != null)
            {
                this.InitializeComponent();
                try
                {
                    cmdLine = new CommandLine(args);

                    //create a System.Reflection.Assembly object for the actual type of the derived class, including Application and Proxy

                    //the AssemblyDescriptionAttribute, AssemblyTitleAttribute, and AssemblyCopyrightAttribute, would be retrieved using the Attribute.GetCustomAttribute method
                    desc = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
                    title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
                    copy = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));


                    FileVersionInfo f = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    ver = f.ProductMajorPart.ToString() + "." + f.ProductMinorPart.ToString();
                    build = f.ProductPrivatePart.ToString();
                    prod = f.ProductName;
                    comp = f.CompanyName;
                    tPath = GetTempConfigPath();

                    this.Loaded += new RoutedEventHandler(AboutPopupView_Loaded);
                }
                catch (Exception) { }
            }
        }


        #endregion

        #region Private Fields

        private AssemblyDescriptionAttribute desc;
        private AssemblyTitleAttribute title;
        private AssemblyCopyrightAttribute copy;
        private const string disclaimer = "Warning: This computer program is protected by copyright law and international treaties. Unauthorized\r\n" +
                                          "              reproduction or distribution of this program, or any portion of it, may result in severe civil\r\n" +
                                          "              and criminal penalties, and will be prosecuted to the maximum extent possible under law.";
        private string ver;
        private string prod;
        private string comp;
        private string build;
        public string tPath; // Path to Application's temp CFG file.
        private CommandLine cmdLine;
        private Window _childWin;
        #endregion

        #region Event Handlers"
        protected void AboutPopupView_Loaded(object sender, EventArgs e)
        {
            #region Bind Dynamic Content
            Build.Content = "Version " + ver.ToString() + " Build " + build;
            User.Content = "Logged in ID: " + GetUserCredential();
            Copy.Content = disclaimer;
            #endregion
        }


        /// <summary>
        /// Opens the system's default web browser and navigates to the specified URL.
        /// </summary>
        protected void SpawnDefaultWebBrowser(string URL, bool localFile)
        {
            if (!localFile && !URL.Contains("//")) //it's a web address, not a file, but the browser needs the added selector for web addresses.
            {
                URL = "http://" + URL;
            }
            // Process.Start with a URL or file path relies on shell execution, the .NET Framework
            // default, to open the associated program.
            Process.Start(URL);
        }


        /// <summary>
        /// Button launches the default web browser on the support portal.
        /// </summary>
        private void SystemInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmdLine != null && cmdLine.DiskDatDirectory != System.String.Empty)
                {
                    tmp = GetDiskDatLine(cmdLine.DiskDatDirectory, 16); // 16th line of Disk.Dat is aliasing to the Install path - on prev releases anyway.
                }
                SpawnDefaultWebBrowser("https://support.vendor.example/", true);
            }
            catch { }
        }

        /// <summary>
        /// In order to display the given line from Disk.Dat...
        /// </summary>
        private string GetDiskDatLine(string pathDiskDat, int lineNumber)
        {
            string s = string.Empty;
            if (string.IsNullOrEmpty(pathDiskDat))
            { return string.Empty; }

            string tmp = pathDiskDat;

            if (!tmp.EndsWith(@"\")) { tmp += @"\"; }
            tmp += "DISK.DAT";

            if (!File.Exists(tmp))
            { return String.Empty; }

            StreamReader sr = new StreamReader(tmp);
            for (int i = 1; i <= lineNumber; i++)
            {
                if (sr.EndOfStream) { s = string.Empty; break; }
                s = sr.ReadLine().Trim();
            }
            sr.Close();

            // An empty line becomes a lone backslash, so once DISK.DAT exists the result is never
            // an empty string.
            if (!s.EndsWith(@"\")) { s += @"\"; }

            return s;
        }

        /// <summary>
        /// Closes the popup window.
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            if (_childWin != null)
            {
                _childWin.Close();
                this.childPopupExists = false;
            }
            this.Close();
        }

        /// <summary>
        /// Button opens the customer services popup.
        /// </summary>
        private void ClientServices_Click(object sender, RoutedEventArgs e)
        {
            ShowWin();
        }

        /// <summary>
        /// Attempt to show the window...
        /// </summary>
        private bool ShowWin()
        {
            // Declare Type: Add in Customer Service Popup...
            Type winType = typeof(CustomerSvcPopupView);

            //if the _childWin instance alread exists, and it's closed (DataContext == false)
            if (_childWin != null && _childWin.DataContext as bool? == false)
            {
                //the child popup is considered not open
                this.childPopupExists = false;
            }
            // A child that marked itself closed (DataContext false) counts as gone, so a new one
            // is created. While a child is still open, the click does nothing.
            if (childPopupExists == false)
            {
                //create the child window
                _childWin = this.CreateChildWindow(winType);

                //if we've successfully intatiated the child window
                if (_childWin != null)
                {
                    //show the child window
                    _childWin.Show();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Create the Popup.
        /// </summary>
        /// <returns></returns>
        private Window CreateChildWindow(Type winType)
        {
            // The child starts with DataContext true. It sets false itself on OK or close, which
            // is how ShowWin learns the child is no longer open.
            try
            {
                //create an instance of the ChildWindow Type with no parameter
                Window childWin = (Window)Activator.CreateInstance(winType);

                //set the child window's owner to be the parent window
                childWin.Owner = this;

                //the child popup is considered already open
                this.childPopupExists = true;

                //use the child popup's DataContext to determine whether the child popup is already open
                childWin.DataContext = this.childPopupExists;

                //set the child popup on the focus
                childWin.Activate();

                // Setting Owner lets the child read tPath back through it, and WPF closes owned
                // windows when their owner closes.
                return childWin;
            }
            catch
            {
                //sweep the exception
                return null;
            }
        }

        /// <summary>
        /// We'll want to match up the build that we're on with the version of software that we're using for 
        /// </summary>
        /// <returns></returns>
        private string GetTempConfigPath()
        {
            string t = string.Empty;
            try
            {
                // Returns the temp dir, plus *CFG.txt...
                if (cmdLine != null && cmdLine.System != System.String.Empty)
                {
                    // For example, System " ABC " gives %TEMP%\IMCABCCFG.TXT. With no System value
                    // the path stays empty.
                    t = System.Environment.ExpandEnvironmentVariables(@"%temp%") + @"\ZALVERO" + cmdLine.System.Trim() + "CFG.TXT";
                    CheckCreateCfgFile(t, cmdLine.System.Trim());
                }
            }
            catch { }
            return t;
        }


        /// <summary>
        /// Create a CFG file in the case that it's not there...
        /// </summary>
        private void CheckCreateCfgFile(string path, string System)
        {
            string sPaths = string.Empty;
            // An existing file is left as it is, so its contents reflect the first time it was
            // written, not the current DISK.DAT.
            if (File.Exists(path)) { return; }

            string sysLine = "System Is: " + System + "\r\n" + " \r\n";
            if (cmdLine != null && cmdLine.DiskDatDirectory != string.Empty)
            {
                sPaths = GetSoftwarePaths(cmdLine.DiskDatDirectory);
            }

            StringBuilder fullFile = new StringBuilder();
            fullFile.Append(sysLine);
            fullFile.Append(sPaths);

            try
            {
                // Write failures are swallowed. The file then does not exist and View Config opens
                // nothing.
                StreamWriter sr = new StreamWriter(path);
                sr.WriteLine(fullFile.ToString());
                sr.Close();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Lists the non-blank lines of Disk.Dat as numbered paths...
        /// </summary>
        private string GetSoftwarePaths(string pathDiskDat)
        {
            string s = string.Empty;
            // Consolidate Disk Paths.
            StringBuilder sb = new StringBuilder("");
            if (string.IsNullOrEmpty(pathDiskDat))
            { return string.Empty; }

            string tmp = pathDiskDat;

            if (!tmp.EndsWith(@"\")) { tmp += @"\"; }
            tmp += "DISK.DAT";

            if (!File.Exists(tmp))
            { return String.Empty; }

            try // opening a file and reading through the lines...
            {
                StreamReader sr = new StreamReader(tmp);

                // n counts only non-blank lines, so the numbering has no gaps. At most the first
                // 100 lines of the file are read.
                int n = 1;
                // Store each path in the Stringbuilder object..
                for (int i = 1; i <= 100; i++)
                {
                    if (sr.EndOfStream) { s = string.Empty; break; }
                    s = sr.ReadLine().Trim(); // Eliminate white space...

                    // Need to remove blank spaces before appending the data...
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        // Attach the slash to make valid path name...
                        if (!s.EndsWith(@"\")) { s += @"\"; }

                        // One-digit numbers get a leading space so the paths line up, e.g. " 9
                        // C:\A\" and "10  C:\B\".
                        if (n > 9)
                        {
                            sb.Append(n.ToString() + "  "); // Uniform Spacing is preferred...
                        }
                        else
                        {
                            sb.Append(" " + n.ToString() + "  ");
                        }
                        sb.Append(s);
                        sb.Append("\r\n");
                        n += 1;
                    }
                }
                // A read error keeps the lines collected so far.
                sr.Close();
            }
            catch (Exception) { }

            return sb.ToString();
        }

        /// <summary>
        /// Get the user ID to build the local UserId label in the help window...
        /// </summary>
        private string GetUserCredential()
        {
            string s = string.Empty;
            try
            {
                if (cmdLine != null)
                {
                    // Get the Officer ID/User Name...
                    if (cmdLine.LogonID != System.String.Empty)
                    {
                        s = cmdLine.OfficerID.Trim(); // We are storing off the Captured Offier ID, not the typed in Login ID.
                    }
                    else if (cmdLine.OfficerID != System.String.Empty) { s = cmdLine.OfficerID.Trim(); }
                }
            }
            catch { }
            return s;
        }
        /// <summary>
        /// catch the X and remove the child as well.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_childWin != null)
            {
                // Closing the child here keeps it from outliving this window when it is closed by
                // the X rather than by OK.
                this._childWin.Close();
                _childWin = null;
            }
        }
        #endregion

    }
}
