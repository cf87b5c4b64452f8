/*
 * Starts the Windows Forms application, which shows frmOBSANOInt and passes it the command-line
 * arguments. Before the form runs, it registers two process-wide handlers: one for exceptions on
 * the UI thread and one for unhandled exceptions in the AppDomain. Every failure, whether caught
 * here or by those handlers, goes to LogFileHelper.writeToErrorLog. Each entry is tagged with the
 * place where it was caught, so the log shows whether startup, the message loop or a global
 * handler saw it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DrabeTec.HelperClasses;
using System.Web.Services.Protocols;

namespace DrabeTec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The handlers are attached before Application.Run, so exceptions raised by the
                // form's constructor or its message loop reach them.
                Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledExceptionEvent);
                Application.EnableVisualStyles();
                // Windows Forms requires this call before the first window is created, which is
                // why it comes ahead of constructing the form.
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    // This blocks until the main form closes, so anything after it runs only at
                    // shutdown.
                    Application.Run(new frmOBSANOInt(args));

                }
                catch(Exception e) 
                {
                    // The "(run)" suffix marks failures that escaped the form's message loop.
                    LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Program.Main(run)");
                }
            }
            catch (Exception e)
            {
                // The "(start)" suffix marks failures in the handler registration and rendering
                // setup above.
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, e.Message + " - Program.Main(start)");
            }
        }
        #region Event Handlers
        private static void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // Writes the exception's message and stack trace into the last argument, because the
            // first argument here is the event args and not the exception.
            LogFileHelper.writeToErrorLog(t.ToString(), t.GetType().ToString(), t.Exception.Source + "." + t.Exception.TargetSite.DeclaringType.FullName, -1, string.Format("{0} -  OnThreadException (caught in Global Error) \r\n\r\n{1}", t.Exception.Message, t.Exception.StackTrace));
        }
        private static void AppDomainUnhandledExceptionEvent(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            // Logs the outer exception with its stack trace, then each inner exception separately.
            LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, string.Format("{0} - AppDomainUnhandledExceptionEvent \r\n\r\n{1}", e.Message, e.StackTrace));
            // Walks the InnerException chain to its end, writing one log entry per level.
            for (Exception Err = e.InnerException; Err != null; Err = Err.InnerException)
            {
                LogFileHelper.writeToErrorLog(Err.ToString(), Err.GetType().ToString(), Err.Source + "." + Err.TargetSite.DeclaringType.FullName, -1, string.Format("{0} - AppDomainUnhandledExceptionEvent - Inner Exceptions", Err.Message));
            }
        }
        #endregion Event Handlers
    }
}
