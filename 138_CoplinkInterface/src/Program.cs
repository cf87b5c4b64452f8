/*
 * Starts the Windows Forms application with frmContainer as its main window, unless another
 * process with the same executable name is already running; in that case it shows a message and
 * returns without opening a form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Coplink_Interface.Forms;
using System.IO;

namespace Coplink_Interface
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
        [STAThread]
        static void Main()
        {

            if (!IsRunning())
            {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmContainer());
            }
            else
            {
                MessageBox.Show("Instance of this application is already running.", "Coplink Interface");
                Application.Exit();
            }


        }

        private static bool IsRunning()
        {
            // Process names carry no extension, so the module file name is stripped of it before
            // matching; the returned array includes this process itself.
            Process[] sProcesses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.ModuleName.ToString()));

            // This process is always among the matches, so only a count above one means another
            // instance exists; e.g. two matches return true and one returns false.
            if (sProcesses.Length > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
