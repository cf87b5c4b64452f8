using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace QuaveVik.Zalvero.Common.QuasaLin
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DCFA7119-C285-4E90-A9D0-C133CC37C7BF")]
    [ComVisible(true)]
    public class ZalveroPrinterHelper
    {
        /// <summary>
        /// Determines if a specific printer exists
        /// </summary>
        /// <param name="printerName">The name of the printer to check for</param>
        /// <returns>True if the printer exists and false if it doesn't</returns>
        public bool IsValidPrinter(string printerName)
        {
            // Setting PrinterName makes the settings refer to that printer. IsValid is false when
            // no installed printer has that name.
            PrintDocument p = new System.Drawing.Printing.PrintDocument();
            p.PrinterSettings.PrinterName = printerName;

            return p.PrinterSettings.IsValid;
        }

        /// <summary>
        /// This method determines the default printer.
        /// </summary>
        /// <returns>The name of the default printer</returns>
        public string DefaultPrinterName()
        {
            // A new PrinterSettings starts on the system default printer, so its name is the
            // default printer's name.
            PrinterSettings s = new PrinterSettings();
            return s.PrinterName;
        }

        /// <summary>
        /// This method determines if the current application instance is running in a Terminal Server environment.
        /// </summary>
        /// <returns>True if the application is running in a Terminal Server session, False otherwise.</returns>
        public bool IsTerminalServerSession()
        {
            return SystemInformation.TerminalServerSession;
        }

        /// <summary>
        /// Get a string containing the list of installed printers
        /// </summary>
        /// <returns>A string containing a list of installed printers</returns>
        public string InstalledPrintersList()
        {
            // The flag is set only when at least one printer is installed. With none, an empty
            // string is returned.
            bool bUsedPrinterIsAnalysed = false;

            StringBuilder value = new StringBuilder();

            //Get installed printers
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                // Every name, the last one included, is followed by a newline.
                value.AppendLine(PrinterSettings.InstalledPrinters[i]);
                bUsedPrinterIsAnalysed = true;
            }

            if (bUsedPrinterIsAnalysed)
            {
                return value.ToString();
            }

            return string.Empty;
        }
    }
}
