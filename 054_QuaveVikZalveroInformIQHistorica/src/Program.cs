/*
 * Starts the Windows Forms program. Visual styles and GDI text rendering are set before any window
 * exists, and then frmContainer runs the message loop until it closes.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.InformIQ.Historical.Forms;

namespace QuaveVik.Zalvero.InformIQ.Historical
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmContainer());
        }
    }
}
