/*
 * Shows an About window with the product version and build from the executing assembly's file
 * version info, and the logged-in user ID from an AboutViewModel data context. The constructor
 * also computes tPath. When a system name was given on the command line, tPath points to a
 * per-system text file in the temp folder, and the file is written on first use with the non-blank
 * lines of DISK.DAT from the command-line directory. CustomerSvcPopupView reads tPath through its
 * Owner so it can open that file. At most one support child window is tracked through _win and
 * childPopupExists, and the child's DataContext tells this window whether it has closed.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using Zalvero.Mvvm;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.Controls;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using Zalvero.Models;
using Zalvero.Mvvm.Calendar.Model;
using Zalvero.Mcc.Calendar.Common;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using QuaveVik.Zalvero.InstallationConfig;
using Zalvero.Mvvm.Calendar.ClientII.Communications;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// Interaction logic for AboutPopupView.xaml
    /// </summary>
    public partial class AboutPopupView : Window
    {
        /// <summary>
        /// Initialized before the constructor body runs, so the attribute lookups in the
        /// constructor can use it.
        /// </summary>
        private Assembly assembly = Assembly.GetExecutingAssembly();
        private  System.Reflection.AssemblyDescriptionAttribute desc ;
        private  System.Reflection.AssemblyTitleAttribute title ;
        private  System.Reflection.AssemblyCopyrightAttribute copy ;
        private const string disclaimer = @"Warning: This computer program is protected by copyright law and international treaties. Unauthorized
              reproduction or distribution of this program, or any portion of it, may result in severe civil
              and criminal penalties, and will be prosecuted to the maximum extent possible under law.";
        private string ver=string.Empty;
        private string prod=string.Empty;
        private string comp=string.Empty;
        private string build = string.Empty;
        /// <summary>
        /// Public so the owned support popup can read it through its Owner property; it stays empty
        /// when no system name was given on the command line.
        /// </summary>
        public string tPath = string.Empty;

        /// <summary>
        /// True while a support child window is thought to be open; it is reset once the child's
        /// DataContext reads false.
        /// </summary>
        internal bool? childPopupExists = false;
        /// <summary>
        /// The single support child window this popup created; it may still reference a window that
        /// has already closed.
        /// </summary>
        private Window _win;
        private string m_DiskDatPath = string.Empty;

        /// <summary>
        /// Parsed once per window from App.CommandLineArgs; both GetTempConfigPath and
        /// SystemInfo_Click read it.
        /// </summary>
        private CommandLine cmdLine = new CommandLine(App.CommandLineArgs);
        private string tmp = String.Empty;

        #region Constructors

        /// <summary>
        /// The default constructor and form initializer. Reads the assembly and 
        /// version information and prepares the temporary configuration file.
        /// </summary>
        public AboutPopupView()
        {
            InitializeComponent();
            // Each lookup returns null when the assembly lacks that attribute, and the cast
            // accepts null.
            desc = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
            title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            copy = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));

            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            ver = fileInfo.ProductMajorPart.ToString() + "." + fileInfo.ProductMinorPart.ToString() ;
            build = fileInfo.ProductPrivatePart.ToString() ;
            prod = fileInfo.ProductName;
            comp = fileInfo.CompanyName;

            // Runs in the constructor, so tPath is set and the file is written if needed before
            // any child popup is created.
            tPath = GetTempConfigPath();
            this.Loaded += new RoutedEventHandler(AboutPopupView_Loaded);
        }

        #endregion
 
        /// <summary>
        /// Assumes DataContext is an AboutViewModel by the time the window loads; a different type
        /// makes the cast throw InvalidCastException, and a null one gives a
        /// NullReferenceException.
        /// </summary>
        protected void AboutPopupView_Loaded(object sender, EventArgs e)
        {

           
            Build.Content = "Version " + ver.ToString() + " Build " + build;
            User.Content  = "Logged in ID: " + ((AboutViewModel)DataContext).UserCredentialModel.UserID.DataValue.ToString();
            Copy.Content = disclaimer;

        }


        #region Event Handlers
        /// <summary>
        /// Spawns the system default web browser using the url that is passed in.
        /// </summary>
        /// <param name="URL">The url of the web site to show</param>
        protected void SpawnDefaultWebBrowser(string URL, bool localFile)
        {
            if (!localFile && !URL.Contains("//") )
            {
                URL = "http://" + URL;
            }
            System.Diagnostics.Process.Start(URL);

        }

        /// <summary>
        /// SystemInfo button event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event's arguments.</param>
        private void SystemInfo_Click(object sender, RoutedEventArgs e)
        {
            // Any exception, whether from reading DISK.DAT or from starting the browser, is
            // swallowed, so the button never shows an error.
            try
            {
                if (App.CommandLineArgs.Count > 0 && cmdLine != null && cmdLine.DiskDatDirectory != String.Empty)
                {
                    tmp = GetDiskDatLine(cmdLine.DiskDatDirectory, 16);
                }

                SpawnDefaultWebBrowser("https://support.example/", true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a single line from a disk.dat file.  DISK.DAT is used by CAD for setting paths.
        /// </summary>
        /// <param name="pathDiskDat">The directory of Disk.Dat</param>
        /// <param name="lineNumber">The line number to extract, assuming 1 is the first line</param>
        /// <returns></returns>
        private string GetDiskDatLine(string pathDiskDat, int lineNumber)
        {
            string t = String.Empty;

            if (String.IsNullOrEmpty(pathDiskDat))
            {
                return String.Empty;
            }

            string strPath = pathDiskDat;
            // Appends a separator so that "C:\cad" and "C:\cad\" both resolve to
            // "C:\cad\DISK.DAT".
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            strPath += "DISK.DAT";
            if (!File.Exists(strPath))
            {
                return String.Empty;
            }

            StreamReader sr = new StreamReader(strPath);
            for (int i = 1; i <= lineNumber; i++)
            {
                if (sr.EndOfStream)
                {
                    t = String.Empty;
                    break;
                }
                t = sr.ReadLine().Trim(); ;
            }
            sr.Close();

            // Once the file has been found, the result always ends in a backslash, including when
            // the line was empty.
            if (!t.EndsWith("\\"))
            {
                t += "\\";
            }

            return t;
        }

        /// <summary>
        /// Ok button event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event's arguments.</param>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Closes the tracked child and clears the flag, then closes this window; Close also
            // raises Window_Closing.
            if (_win != null)
            {
                _win.Close();
                childPopupExists = false;
            }

            Close();
        }

        /// <summary>
        /// support button event handler for new popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientServices_Click(object sender, RoutedEventArgs e)
        {

            ShowChildWin();
        }

        /// <summary>
        /// Wrapper to launch a new popup from within this one
        /// </summary>
        /// <returns></returns>
        private bool ShowChildWin()
        {
        

            // Reopening rule: the child sets its DataContext to false when it closes. While the
            // child is open, its DataContext is true, the flag stays true, and no second window is
            // created. A DataContext that is not a bool also counts as closed, because the as-cast
            // yields null and null is not equal to false.
            Type searchType = typeof(CustomerSvcPopupView);
            if (_win != null && _win.DataContext as bool? == false)
            {
                childPopupExists = false;
            }
            if (childPopupExists == false)
            {
             


                // CreateChildWindow returns null on failure, in which case no window is shown and
                // false is returned.
                _win = CreateChildWindow(searchType);

                if (_win != null)
                {

                    _win.Show();
                    return true;
                }
                    
            }
            
            return false;

        }

        /// <summary>
        /// creates and opens a new popup childe window for support popup
        /// </summary>
        /// <param name="winType"></param>
        /// <returns></returns>
        private Window CreateChildWindow(Type winType)
        {

            try
            {
                // Activator needs a public parameterless constructor, and any exception yields
                // null. Setting Owner lets the child reach tPath. The flag is set to true before
                // it is boxed into DataContext, so the child starts out marked as open.
                Window win = (Window)Activator.CreateInstance(winType);
                win.Owner = this;
                childPopupExists = true;
                win.DataContext = childPopupExists;
                win.Activate();
                return win;
            }
            catch
            {
                return null;
            }
        }

        private string GetTempConfigPath()
        {
            string t = string.Empty;

            try
            {
                // Returns an empty path unless arguments exist and a system name was given. t is
                // assigned before CheckCreateCfgFile runs, so the path is still returned if that
                // call throws.
                if (App.CommandLineArgs.Count > 0 && cmdLine != null && cmdLine.System != String.Empty)
                {
                    // Example: System " A1 " gives "%temp%\ZALVEROA1CFG.TXT" with the temp folder
                    // expanded.
                    t = Environment.ExpandEnvironmentVariables("%temp%") + "\\ZALVERO" + cmdLine.System.Trim() + "CFG.TXT";
                    CheckCreateCfgFile(t, cmdLine.System.Trim());
                }
            }
            catch
            {
            }

            return t;

        }

        /// <summary>
        /// An existing file is left untouched, so its first-written contents persist until it is
        /// deleted. A new file contains "System Is: " plus the system name, a line holding a single
        /// space, and then the numbered DISK.DAT paths.
        /// </summary>
        private void CheckCreateCfgFile(string path, string System)
        {
            string tmp = string.Empty;
            if (File.Exists(path))
            {
                return;
            }

            //Output System CFG.TXT line
            string txt1 = "System Is: " + System + "\r\n \r\n";

            //Output Disk.Dat lines
            if (cmdLine != null && cmdLine.DiskDatDirectory != String.Empty) 
            {
               tmp = GetSoftwarePaths(cmdLine.DiskDatDirectory);
             }

            StringBuilder sb = new StringBuilder();
            sb.Append(txt1);
            sb.Append(tmp);

            //Create file
            try
            {
                // Write failures are swallowed, which leaves tPath naming a file that may not
                // exist; the View button in the child checks File.Exists before opening it.
                StreamWriter sw = new StreamWriter(path);
                sw.WriteLine(sb.ToString());
                sw.Close();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Searches disk.dat - which has entries added by disk mapping tool - to find the paths to our software.
        /// </summary>
        /// <param name="pathDiskDat">Path of Disk.Dat</param>
        /// <returns></returns>
        private string GetSoftwarePaths(string pathDiskDat)
        {
            // Reads at most the first 100 lines and skips blank ones, numbering only non-blank
            // lines from 1. For example, "C:\CAD" as the third non-blank line becomes " 3
            // C:\CAD\". From 10 onward the leading space is dropped, as in "10  ...", so the
            // numbers stay right-aligned.
            string t = String.Empty;
            StringBuilder sb = new StringBuilder();

            if (String.IsNullOrEmpty(pathDiskDat))
            {
                return String.Empty;
            }

            string strPath = pathDiskDat;
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            strPath += "DISK.DAT";
            if (!File.Exists(strPath))
            {
                return String.Empty;
            }

            // Read errors are swallowed, and any lines appended before the error are still
            // returned.
            try 
            {

                int c = 1;
                StreamReader sr = new StreamReader(strPath);
                for (int i = 1; i <= 100; i++)
                {
                    if (sr.EndOfStream)
                    {
                        t = String.Empty;
                        break;
                    }
                    t = sr.ReadLine().Trim(); ;

                    //Format strings and add to stringbuilder
                    if (!String.IsNullOrWhiteSpace(t))
                    {
                        if (!t.EndsWith("\\"))
                        {
                            t += "\\";
                        }

                        if (c > 9)
                        {
                            sb.Append(c.ToString() + "  ");
                        }
                        else
                        {
                            sb.Append(" " + c.ToString() + "  ");
                        }
                            
                        sb.Append(t);
                        sb.Append("\r\n");
                        c++;
                    }

                }
                sr.Close();

            }
            catch (Exception)
            {
            }

            return sb.ToString();

        }

        #endregion


        /// <summary>
        /// Window close event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Closes the child together with this window and drops the reference.
            if (_win != null)
            {
                _win.Close();  
                _win = null;
            }
 
        }

    }

 
}
