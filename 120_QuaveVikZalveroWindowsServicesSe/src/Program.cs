/*
 * Runs once at startup as a single-instance Windows Forms agent for a Windows service. It copies
 * the executing assembly's product name, path, executable name and file version into static
 * fields. It then finds the data folder, first from a SYSPATH.ZUR file beside the executable and
 * otherwise from an InputBox prompt, and builds the QuasaLin object that LogMessage and LogError
 * need before they can write to ZalveroSys.log. If the system is flagged down it starts
 * IMCDOWN.EXE; otherwise it installs or updates the service named by Settings.ServiceManagerName
 * through ServiceHelper, saves the credentials into a settings record keyed by the host name
 * through GetSettings and DBHelper.SaveSetting, and runs the ConfigurationForm. Any exception in
 * that sequence ends in LogError.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent
{
    /// <summary>
    /// Main program for Service Manager Agent
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Handle for the QuasaLin class (stores various service configuration paths)
        /// </summary>
        private static QuasaLin _quasaLin = null;

        /// <summary>
        /// Application friendly name
        /// </summary>
        private static string _productName = string.Empty;

        /// <summary>
        /// Service name
        /// </summary>
        private static string _executableName = string.Empty;

        /// <summary>
        /// Property to store service version info
        /// </summary>
        private static string _executableVersion = string.Empty;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // These two calls must come before any form or message box is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists, so they stay first in
            // Main.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // folder stays empty when neither SYSPATH.ZUR nor the prompt gives a value, which
            // leads to the "RMS Folder not specified" message further down.
            string folder = string.Empty;
            // UNCFolder is set only on the branch where the system is not down, and it is then
            // passed to every InstallService call.
            string UNCFolder = string.Empty;
            Boolean blnSystemDown = false;
            // This becomes false only when an uninstall or an install fails, and it then keeps the
            // configuration form from opening.
            Boolean canContinueExecution = true;
            // This becomes true only when the user declines to install the missing service, and it
            // is passed to the ConfigurationForm constructor.
            Boolean shouldDisplayConfigurationForm = false;
            // The host name is read once, so GetSettings and SaveSetting both see the same name
            // and split it the same way.
            string hostName = Dns.GetHostName();

            try
            {
                // This value is joined directly to "SYSPATH.ZUR" with no separator, so the
                // ExecutablePath from AssemblyInfo has to end in a directory separator for the
                // file to be found next to the executable.
                string executablePath = string.Empty;
                // AssemblyInfo is disposed as soon as its four values are copied; _executableName
                // and _executableVersion are later handed to every TraceWriter.
                using (AssemblyInfo ai = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    // _productName becomes the caption of every message box that this class shows.
                    _productName = ai.Product;
                    executablePath = ai.ExecutablePath;
                    _executableName = ai.ExecutableName;
                    _executableVersion = ai.FileVersion;
                }
                // When another process with the same name is found, nothing else runs apart from
                // the message near the end of Main.
                if ((!IsRunning()))
                {
                    // The whole content of SYSPATH.ZUR is taken as the folder path, with no
                    // trimming.
                    if (System.IO.File.Exists(executablePath + "SYSPATH.ZUR"))
                        folder = System.IO.File.ReadAllText(executablePath + "SYSPATH.ZUR");
                    // A missing file and an empty file both lead to the prompt, because folder is
                    // empty in both cases.
                    if (string.IsNullOrEmpty(folder))
                    {
                        //folder not specified

                        InputBox frm = new InputBox();
                        // ShowDialog blocks until the InputBox closes, and RMSFolder is read
                        // afterwards without checking which button closed the dialog.
                        frm.ShowDialog();
                        if (!string.IsNullOrEmpty(frm.RMSFolder))
                        {
                            folder = frm.RMSFolder;
                            try
                            {
                                // Writing the folder back lets the next start read it from
                                // SYSPATH.ZUR and skip the prompt; a failed write is only
                                // reported, and this run carries on with the folder already set.
                                System.IO.File.WriteAllText(executablePath + "SYSPATH.ZUR", folder);
                            }
                            catch (Exception ex)
                            {
                                // _quasaLin is still null at this point, so this
                                // message is only shown on screen and not written to the log.
                                LogMessage(TraceEventType.Error, "Could not create file " + executablePath + "SYSPATH.ZUR.  " + ex.Message, true);
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(folder))
                    {
                        // QuasaLin is built from the absolute form of folder; from this point on,
                        // LogMessage and LogError also write to the log, since both check
                        // _quasaLin for null first.
                        _quasaLin = new QuasaLin(System.IO.Path.GetFullPath(folder), true);

                        //verify that the folder path is valid
                        if (!System.IO.File.Exists(_quasaLin.DataFilePath("SERVICES")))
                        {
                            // unable to find the SERVICES.ZUR file in the RMS folder.
                            throw new System.IO.IOException("SERVICES.ZUR could not be found.  Please run a signon and then rerun this application.");
                        }
                        else
                        {
                            using (FileHelper fh = new FileHelper())
                            {
                                // The full path of the current system's DataPath is checked; a
                                // true result replaces the whole install and configuration flow
                                // with a launch of IMCDOWN.EXE, after which Main returns.
                                blnSystemDown = fh.CheckForSystemDown(System.IO.Path.GetFullPath(_quasaLin.SystemInfo(_quasaLin.CurrentSystem).DataPath));
                            }
                            if (blnSystemDown)
                            {
                                // Run IMCDOWN.exe
                                System.Diagnostics.ProcessStartInfo ProcInfo = new System.Diagnostics.ProcessStartInfo();
                                // IMCDOWN.EXE is taken from the current system's ExecutablePath,
                                // not from this agent's own folder, and Process.Start returns
                                // without waiting for it to exit.
                                ProcInfo.FileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(_quasaLin.SystemInfo(_quasaLin.CurrentSystem).ExecutablePath, "IMCDOWN.EXE"));
                                System.Diagnostics.Process.Start(ProcInfo);
                            }
                            else
                            {
                                using (FileHelper fh = new FileHelper())
                                {
                                    // GetUNCPath gets folder as entered, not the full path given
                                    // to QuasaLin; its result is the data folder handed to the
                                    // installer.
                                    UNCFolder = fh.GetUNCPath(folder);
                                }

                                // One ServiceHelper instance handles the installed check, the
                                // version lookup, the uninstall, the install and StartService for
                                // both branches below.
                                using (ServiceHelper sh = new ServiceHelper())
                                {
                                    //determine if the service is installed                                   
                                    if (sh.IsServiceInstalled(Properties.Settings.Default.ServiceManagerName))
                                    {
                                        // determine if the installed version is the same as the current version of the application                                        
                                        string installedVersion = sh.GetServiceVersion(Properties.Settings.Default.ServiceManagerName);
                                        // Versions are compared component by component, as version
                                        // numbers. The update is offered only when the installed
                                        // version is lower than Application.ProductVersion. An equal
                                        // or higher version skips the update and goes straight to the
                                        // configuration form.
                                        if (ServiceHelper.CompareVersions(installedVersion, Application.ProductVersion) < 0)
                                        {
                                            //offer to update the service
                                            if (MessageBox.Show(string.Format("{0} is not up to date.{1}The installed version is {2}, and the Service Manager Agent version is {3}. {4}{5}Do you want to update it now?",
                                                Properties.Settings.Default.ServiceManagerName,
                                                Environment.NewLine,
                                                installedVersion,
                                                Application.ProductVersion,
                                                Environment.NewLine,
                                                Environment.NewLine), _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                //use the LoginCredentials form to retrieve updated domain login credentials, store in the database, then stop the service & update it.
                                                LoginCredentials loginCredentials = new LoginCredentials();
                                                // The dialog blocks until it is closed, and its
                                                // three values are read whether or not they were
                                                // filled in.
                                                loginCredentials.ShowDialog();
                                                // The notice appears only when all three values are
                                                // empty; with some of them filled in, no notice
                                                // appears. In every case the reinstall below still
                                                // runs with whatever values are present.
                                                if (string.IsNullOrEmpty(loginCredentials.DomainName)
                                                    && string.IsNullOrEmpty(loginCredentials.Username)
                                                    && string.IsNullOrEmpty(loginCredentials.Password))
                                                {
                                                    DisplayMessage(TraceEventType.Information, "Login Credentials not specified.  Continuing with manual installation.  Service login information will need to be updated manually.");
                                                }

                                                using (SecurityHelper sechelp = new SecurityHelper())
                                                {
                                                    // The installed package's product code is looked up
                                                    // by service name, and the uninstall with it must
                                                    // succeed before the new MSI is installed; otherwise
                                                    // the install is skipped and canContinueExecution
                                                    // turns false.
                                                    string productCode = sh.GetServiceProductCode(Properties.Settings.Default.ServiceManagerName);
                                                    if (sh.UninstallService(productCode))
                                                    {
                                                        // The MSI named by Settings.ServiceManagerMSI is
                                                        // taken from the current system's ExecutablePath.
                                                        // The account is the decrypted domain, a backslash
                                                        // and the decrypted user name, so domain CORP with
                                                        // user svc gives CORP\svc. The decrypted password
                                                        // and the UNC data folder follow.
                                                        if (sh.InstallService(System.IO.Path.GetFullPath(System.IO.Path.Combine(_quasaLin.SystemInfo(_quasaLin.CurrentSystem).ExecutablePath, Properties.Settings.Default.ServiceManagerMSI)),
                                                            sechelp.Decrypt(loginCredentials.DomainName) + "\\" + sechelp.Decrypt(loginCredentials.Username),
                                                            sechelp.Decrypt(loginCredentials.Password),
                                                            UNCFolder))
                                                        {
                                                            // log the install to the ZalveroSys.log file
                                                            LogMessage(TraceEventType.Information, Properties.Settings.Default.ServiceManagerName + " has been updated by the Service Manager Agent.", true);

                                                            // update the configuration for the newly updated service manager
                                                            using (DBHelper DB = new DBHelper(_quasaLin, Properties.Settings.Default.RecordAuditUserId))
                                                            {
                                                                // tRecBuffer is loaded first, and only the three
                                                                // credential properties are set before tRecBuffer is
                                                                // saved, so the rest of the stored record is carried
                                                                // over into the saved one.
                                                                using (ServiceManagerString confString = new ServiceManagerString())
                                                                {
                                                                    confString.tRecBuffer = GetSettings(DB, hostName);
                                                                    // The credential values are stored as they came from
                                                                    // LoginCredentials; only the installer call above
                                                                    // gets the Decrypt results.
                                                                    confString.DomainName64 = loginCredentials.DomainName;
                                                                    confString.Username64 = loginCredentials.Username;
                                                                    confString.Password64 = loginCredentials.Password;
                                                                    // This is the same split GetSettings uses, so the
                                                                    // record read above is the one written back. For
                                                                    // "ABCDEFGHIJ", "ABCDEFG" goes in the agency slot
                                                                    // and "HIJ" in the last argument; a name of 7
                                                                    // characters or fewer is used whole with an empty
                                                                    // last argument.
                                                                    if (hostName.Length > 7)
                                                                    {
                                                                        DB.SaveSetting("ServiceMgr", confString.tRecBuffer, "CMN", hostName.Substring(0, 7), "#CURRENT AGENCY#", false, hostName.Substring(7));
                                                                    }
                                                                    else
                                                                    {
                                                                        DB.SaveSetting("ServiceMgr", confString.tRecBuffer, "CMN", hostName, "#CURRENT AGENCY#", false, "");
                                                                    }
                                                                }
                                                            }

                                                            //auto start new service
                                                            sh.StartService(Properties.Settings.Default.ServiceManagerName);
                                                        }
                                                        else
                                                        {
                                                            // log the error to the ZalveroSys.log file
                                                            LogMessage(TraceEventType.Information, Properties.Settings.Default.ServiceManagerName + " could not be installed during the version update by the Service Manager Agent.", true);
                                                            // A failed reinstall is logged and shown, and this
                                                            // flag then keeps the configuration form closed.
                                                            canContinueExecution = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // log the error to the ZalveroSys.log file
                                                        LogMessage(TraceEventType.Information, Properties.Settings.Default.ServiceManagerName + " could not be uninstalled during the version update by the Service Manager Agent.", true);
                                                        // A failed uninstall skips the install entirely and
                                                        // also keeps the configuration form closed.
                                                        canContinueExecution = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // offer to install the service
                                        if (MessageBox.Show(Properties.Settings.Default.ServiceManagerName + " is not installed.  Do you want to install it now?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // if Yes, prompt for login credentials (e.g. the account information you want the service to use when it runs)
                                            LoginCredentials loginCredentials = new LoginCredentials();
                                            loginCredentials.ShowDialog();
                                            // As in the update branch, blank credentials only
                                            // produce a notice, and the install still goes ahead.
                                            if (string.IsNullOrEmpty(loginCredentials.DomainName)
                                                && string.IsNullOrEmpty(loginCredentials.Username)
                                                && string.IsNullOrEmpty(loginCredentials.Password))
                                            {
                                                DisplayMessage(TraceEventType.Information, "Login Credentials not specified.  Continuing with manual installation.  Service login information will need to be updated manually.");
                                            }

                                            // There is no uninstall step on this branch: the MSI
                                            // is installed straight from the current system's
                                            // ExecutablePath, with the same account, password and
                                            // UNC folder arguments as in the update branch.
                                            using (SecurityHelper sechelp = new SecurityHelper())
                                            {
                                                // install using the MSI package in the EXE folder
                                                if (sh.InstallService(System.IO.Path.GetFullPath(System.IO.Path.Combine(_quasaLin.SystemInfo(_quasaLin.CurrentSystem).ExecutablePath, Properties.Settings.Default.ServiceManagerMSI)),
                                                    sechelp.Decrypt(loginCredentials.DomainName) + "\\" + sechelp.Decrypt(loginCredentials.Username),
                                                    sechelp.Decrypt(loginCredentials.Password),
                                                    UNCFolder))
                                                {
                                                    // log the install to the ZalveroSys.log file
                                                    LogMessage(TraceEventType.Information, Properties.Settings.Default.ServiceManagerName + " has been installed.", true);

                                                    // update the configuration for the newly updated service manager
                                                    using (DBHelper DB = new DBHelper(_quasaLin, Properties.Settings.Default.RecordAuditUserId))
                                                    {
                                                        using (ServiceManagerString confString = new ServiceManagerString())
                                                        {
                                                            confString.tRecBuffer = GetSettings(DB, hostName);
                                                            confString.DomainName64 = loginCredentials.DomainName;
                                                            confString.Username64 = loginCredentials.Username;
                                                            confString.Password64 = loginCredentials.Password;
                                                            // Same 7-character split of the host name as
                                                            // GetSettings, so the saved record matches the key
                                                            // it was read with.
                                                            if (hostName.Length > 7)
                                                            {
                                                                DB.SaveSetting("ServiceMgr", confString.tRecBuffer, "CMN", hostName.Substring(0, 7), "#CURRENT AGENCY#", false, hostName.Substring(7));
                                                            }
                                                            else
                                                            {
                                                                DB.SaveSetting("ServiceMgr", confString.tRecBuffer, "CMN", hostName, "#CURRENT AGENCY#", false);
                                                            }
                                                        }
                                                    }

                                                    //auto start new service
                                                    sh.StartService(Properties.Settings.Default.ServiceManagerName);
                                                }
                                                else
                                                {
                                                    // An install failure is logged and shown on screen,
                                                    // and the next line keeps the configuration form
                                                    // from opening.
                                                    LogMessage(TraceEventType.Information, Properties.Settings.Default.ServiceManagerName + " could not be installed.", true);
                                                    canContinueExecution = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //cannot run agent without the service installed.
                                            shouldDisplayConfigurationForm = true;
                                        }
                                    }
                                }

                                // The form opens after a successful install or update, when the
                                // installed version is not lower, when the user declines the
                                // update, or when the user declines the install. Application.Run
                                // blocks until the form closes.
                                if (canContinueExecution)
                                {
                                    //display the service manager configuration form
                                    Application.Run(new ConfigurationForm(_quasaLin, shouldDisplayConfigurationForm, folder));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when SYSPATH.ZUR gave nothing and the prompt was left empty;
                        // _quasaLin is still null, so nothing reaches the log file.
                        DisplayMessage(TraceEventType.Information, "Unable to continue.  RMS Folder not specified.");
                    }
                }
                else
                {
                    // A second instance only reports this and returns from Main without touching
                    // the folder or the service.
                    DisplayMessage(TraceEventType.Information, "Instance of this application is already running.");
                }
            }
            catch (System.IO.IOException ex)
            {
                // This includes the exception thrown when SERVICES.ZUR is missing; it is handled
                // the same way as the general catch below. If it happens before _quasaLin exists,
                // it is only shown on screen.
                LogError(ex, true);
            }
            catch (Exception ex)
            {
                LogError(ex, true);
            }
        }

        /// <summary>
        /// Logs a message to the log file and opitonally to the screen
        /// </summary>
        /// <param name="eventType">Message type</param>
        /// <param name="message">Message to log</param>
        private static void LogMessage(System.Diagnostics.TraceEventType eventType, string message, Boolean displayMessage)
        {
            // Nothing is written to the log until Main has created _quasaLin, but with
            // displayMessage true the text still reaches the screen. Each writer gets the
            // executable name and version and the Description attribute of the current
            // ZalveroSystem value.
            if (_quasaLin != null)
            {
                // The log file is ZalveroSys.log in the RMSPARAM disk of the current system. A
                // new writer is opened for each message.
                using (QuaveVik.Zalvero.Util.Log.TraceWriter tw = new QuaveVik.Zalvero.Util.Log.TraceWriter(_executableName, _executableVersion, QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem), _quasaLin.SystemInfo(_quasaLin.CurrentSystem).DataPath, "ZalveroSys.log"))
                {
                    tw.WriteToLogFile(eventType, message);
                }
            }

            // The message box comes after the log write, so the entry is already in the file while
            // the box is open.
            if (displayMessage) DisplayMessage(eventType, message);
        }

        /// <summary>
        /// Logs an exception to the log file and displays a message box
        /// </summary>
        /// <param name="ex">Exception to log</param>
        private static void LogError(System.Exception ex, Boolean displayMessage)
        {
            // Works like LogMessage, but the log gets ex.ToString(), which includes the stack
            // trace and any inner exceptions, while the screen shows only ex.Message.
            if (_quasaLin != null)
            {
                using (QuaveVik.Zalvero.Util.Log.TraceWriter tw = new QuaveVik.Zalvero.Util.Log.TraceWriter(_executableName, _executableVersion, QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem), _quasaLin.SystemInfo(_quasaLin.CurrentSystem).DataPath, "ZalveroSys.log"))
                {
                    tw.WriteToLogFile(TraceEventType.Error, ex.ToString());
                }
            }

            if (displayMessage) DisplayMessage(TraceEventType.Error, ex.Message);
        }

        /// <summary>
        /// Determines if another instance of this application is currently running
        /// </summary>
        /// <returns></returns>
        private static Boolean IsRunning()
        {
            Boolean blnResult = false;

            string fileName;
            // The Process object is disposed as soon as the main module name has been read.
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                fileName = currentProcess.MainModule.ModuleName.ToString();
            }
            // The lookup uses the module name without its extension, so "Agent.exe" is matched as
            // "Agent". The count includes this process, so a value above 1 means at least one
            // other process has that name, wherever its executable lives.
            if (System.Diagnostics.Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(fileName)).Length > 1)
                blnResult = true;
            else
                blnResult = false;

            return blnResult;
        }

        /// <summary>
        /// Reads the "ServiceMgr" setting with "CMN" and "#CURRENT AGENCY#" through DBHelper, keyed
        /// by the host name split into an agency part and a user id part. The two install branches
        /// use the result as tRecBuffer before the credentials are changed and saved.
        /// </summary>
        private static string GetSettings(DBHelper dbHelper, string hostName)
        {
            string agency = string.Empty;
            string userId = string.Empty;
            
            // Only the first 7 characters form the agency, and any rest becomes userId.
            // "WS12345AB" gives agency "WS12345" and userId "AB"; "PC01" gives agency "PC01" and
            // an empty userId, as does a name of exactly 7 characters.
            if (hostName.Length > 7)
            {
                agency = hostName.Substring(0, 7);
                userId = hostName.Substring(7);
            }
            else
            {
                agency = hostName;
                userId = "";
            }

            return dbHelper.GetSetting("ServiceMgr", "CMN", agency, "#CURRENT AGENCY#", userId);
        }

        /// <summary>
        /// Displays a message box with an icon matching the message type.
        /// </summary>
        /// <param name="traceType">Message type</param>
        /// <param name="message">Message to display</param>
        private static void DisplayMessage(TraceEventType traceType, string message)
        {
            System.Windows.Forms.MessageBoxIcon mbi = System.Windows.Forms.MessageBoxIcon.None;
            // Critical, Error and Stop get the error icon, Warning gets the warning icon, and the
            // informational and activity types get the information icon. The caption is
            // _productName, which is still empty if the exception came before AssemblyInfo was
            // read.
            switch (traceType)
            {
                case System.Diagnostics.TraceEventType.Critical:
                case System.Diagnostics.TraceEventType.Error:
                case System.Diagnostics.TraceEventType.Stop:
                    mbi = System.Windows.Forms.MessageBoxIcon.Error;
                    break;
                case System.Diagnostics.TraceEventType.Warning:
                    mbi = System.Windows.Forms.MessageBoxIcon.Warning;
                    break;
                case System.Diagnostics.TraceEventType.Information:
                case System.Diagnostics.TraceEventType.Verbose:
                case System.Diagnostics.TraceEventType.Start:
                case System.Diagnostics.TraceEventType.Suspend:
                case System.Diagnostics.TraceEventType.Resume:
                case System.Diagnostics.TraceEventType.Transfer:
                    mbi = System.Windows.Forms.MessageBoxIcon.Information;
                    break;
                // Only values outside the named TraceEventType members land here, since every
                // named member is listed above.
                default:
                    mbi = System.Windows.Forms.MessageBoxIcon.None;
                    break;
            }
            System.Windows.Forms.MessageBox.Show(message, _productName, System.Windows.Forms.MessageBoxButtons.OK, mbi);
        }
    }
}
