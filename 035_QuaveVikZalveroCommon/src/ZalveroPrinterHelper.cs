/*
 * Checks whether a printer name matches an installed printer, using the PrintDocument settings of
 * System.Drawing.
 */
using System.Drawing.Printing;


namespace QuaveVik.Zalvero.Common
{
    public class ZalveroPrinterHelper
    {
        public bool IsValidPrinter(string printerName)
        {
            PrintDocument pInfo = new PrintDocument
            {
                PrinterSettings = { PrinterName = printerName }
            };

            // IsValid reports whether PrinterName refers to a printer that exists on this machine.
            return pInfo.PrinterSettings.IsValid;
        }
    }
}
