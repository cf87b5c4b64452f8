/*
 * Starts the Windows Forms mail interface. Before any form exists, it hooks process-wide exception
 * handlers that write to the error log. It then scans a fixed registry class key for subkeys whose
 * PnpCapabilities value is not "56", and on the first one it records a warning text in
 * NetworkPNPMsg and logs it. Finally it runs frmMSGInt with the command-line arguments. Failures
 * while logging are swallowed throughout, so logging itself never ends the process.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail
{
    static class Program
    {
        private static bool m_shutdown = false;
        public static string NetworkPNPMsg = string.Empty;

        /// <summary>
        /// Stamps the entry with local time as month/day/year and 24-hour clock, and discards any
        /// exception from the log helper so callers are never interrupted by logging.
        /// </summary>
        private static void WriteToNewLog(string ID, string message, bool Always)
        {
            try
            {
                LogFileHelper.WriteToNewLog(string.Format("{0:MM/dd/yyyy HH:mm:ss}", DateTime.Now), ID, message, Always);
            }
            catch
            { }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // These are registered before the first form is created, so exceptions on the UI
                // thread and on other threads both reach the error log.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionEvent);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                #region Network Adaptor Check

                try
                {
                    // A break inside the subkey loop only leaves that loop, so this flag carries a
                    // match out to the adapter loop as well.
                    bool Break = false;
                    System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                    // The same registry key is scanned once for each adapter until a match sets
                    // Break; with no adapters the scan does not run at all and NetworkPNPMsg stays
                    // empty.
                    foreach (System.Net.NetworkInformation.NetworkInterface adapt in adapters)
                    {
                        if (Break)
                            break;

                        // CreateSubKey opens the key under HKEY_LOCAL_MACHINE, or creates it if it
                        // is absent; any exception here, such as missing access rights, is caught
                        // by the outer catch and skips the check.
                        Microsoft.Win32.RegistryKey classKey2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E972-E325-11CE-BFC1-08002bE10318}\\");
                        if (classKey2!=null && classKey2.SubKeyCount > 0)
                        {
                            string[] subkeys = classKey2.GetSubKeyNames();
                            foreach (string ss in subkeys)
                            {
                                try
                                {
                                    using (Microsoft.Win32.RegistryKey sskey = classKey2.OpenSubKey(ss))
                                    {
                                        try
                                        {
                                            // A subkey with no PnpCapabilities value makes
                                            // GetValue return null, so ToString throws and the
                                            // inner catch moves on to the next subkey; a subkey
                                            // that cannot be opened is caught one level further
                                            // out.
                                            string pnpKeyProperty = sskey.GetValue("PnpCapabilities").ToString();
                                            
                                            // The comparison is on the string form of the value,
                                            // so a stored 0 gives "0", which differs from "56" and
                                            // triggers the warning; the first such subkey ends the
                                            // whole scan.
                                            if (pnpKeyProperty != "56")
                                            {
                                                // The text is kept in a public static field for
                                                // other code to read; it stays empty when every
                                                // readable subkey reports 56.
                                                NetworkPNPMsg = "Power Management for Network Cards needs to be disabled for Mail to work properly.";                                                
                                                LogFileHelper.writeToErrorLog("Mail Interface", "Warning", "Program.cs", 0, "Network adapter power management enabled");
                                                m_shutdown = false;
                                                classKey2.Close();

                                                Break = true;
                                                break;
                                            }
                                        }
                                        catch { continue; }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch
                { }
                #endregion

                if (m_shutdown)
                {
                    // When the shutdown flag is set, no form is shown and Main returns.
                    Application.Exit();
                }
                else
                {
                    try
                    {
                        // Run blocks until the main form closes; an exception that escapes the
                        // message loop lands in the catch below and is logged.
                        Application.Run(new frmMSGInt(args));
                    }
                    catch (Exception ex)
                    {
                        try
                        { LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "Program.Main - " + ex.ToString() + "\r\n\r\n" + ex.StackTrace); }
                        catch
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                { LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "Program.Main - " + ex.ToString() + "\r\n\r\n" + ex.StackTrace); }
                catch
                { }
            }
        }

        /// <summary>
        /// Attaching this handler replaces the default Windows Forms error dialog for UI-thread
        /// exceptions, so the exception is only logged and the application keeps running.
        /// </summary>
        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            try
            {
                LogFileHelper.writeToErrorLog(t.ToString(), t.GetType().ToString(), t.Exception.Source + "." + t.Exception.TargetSite.DeclaringType.FullName, -1, "OnThreadException (caught in Global Error) - " + t.Exception.ToString() + "\r\n\r\n" + t.Exception.StackTrace);
            }
            catch { }
        }

        /// <summary>
        /// Raised for exceptions on any thread that nobody handled; ExceptionObject is cast to
        /// Exception, so a non-Exception object makes the cast throw and is silently dropped.
        /// </summary>
        private static void AppDomainUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception ex = (Exception)args.ExceptionObject;
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "AppDomainUnhandledExceptionEvent - " + ex.ToString() + "\r\n\r\n" + ex.StackTrace);
            }
            catch { }
        }

    }
}
