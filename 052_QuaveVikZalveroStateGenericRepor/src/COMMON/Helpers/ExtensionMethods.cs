/*
 * String checks by regular expression for digit-only text and MM/DD/YYYY-shaped dates, plus
 * clipboard calls that each run on a short-lived STA thread so they can be made from a thread that
 * is not STA. The validators return false for null or empty input before any pattern runs. The
 * clipboard helpers block the caller until their worker thread ends.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;

using System.Windows.Forms;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Helpers
{
    ///<summary>Provides extension methods for data type string</summary>
    public static class ExtensionHelpers
    {
        /// <summary>
        /// Matches the whole string as one or more digits with no sign, decimal point or spaces, so
        /// "007" passes while "-7" and "1.5" fail.
        /// </summary>
        static Regex _isNumber = new Regex(@"^\d+$");
        /// <summary>
        /// Checks shape only: a two-digit month from 01 to 12, a day from 01 to 31 and a year from
        /// 1900 to 2099. Each separator can be any of - space / . on its own, so "02/31/2020" and
        /// "12-25.1999" pass while "1/5/2020" fails.
        /// </summary>
        static Regex _isMMDDYYYY = new Regex(@"^(0[1-9]|1[012])[- /.](0[1-9]|[12][0-9]|3[01])[- /.](19|20)\d\d$");

        ///<summary>Provides extension method to check if the string is valid Number</summary>
        /// <returns>returns True if Numeric else False</returns>
        public static bool IsNumeric(this string value)
        {
            return (String.IsNullOrEmpty(value) == false) ? (IsNumber(value)) : false;
        }
        private static bool IsNumber(string theValue)
        {
            return _isNumber.Match(theValue).Success;
        }

        ///<summary>Extension method to check if the date is valid MM/DD/YYYY</summary>
        /// <returns>returns True if IsValidMMDDYYYY else False</returns>
        public static bool IsValidMMDDYYYY(this string value)
        {
            return (String.IsNullOrEmpty(value) == false) ? (IsMMDDYYYY(value)) : false;
        }
        private static bool IsMMDDYYYY(string theValue)
        {
            return _isMMDDYYYY.Match(theValue).Success;
        }



    }

    /// <summary>
    /// Utilities for managing access to the clipboard.
    /// </summary>
    public static class ClipboardAccess
    {
        public static void SetImage(Image image)
        {
            Exception error = null;
            // Clipboard calls need a single-threaded apartment, so the work runs on a new STA
            // thread. Any exception there is stored in error and rethrown on the caller after
            // Join.
            Thread t = new Thread(() =>
            {
                try
                {
                    Clipboard.SetImage(image);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });

            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            if (error != null)
            {
                throw error;
            }
        }

        public static void SetDataObject(IDataObject dataObject)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    Clipboard.SetDataObject(dataObject);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });

            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            if (error != null)
            {
                throw error;
            }
        }


        /// <summary>
        /// Uses the same STA-thread pattern but does not capture exceptions. ReturnValue stays
        /// empty when the clipboard holds no text.
        /// </summary>
        public static string GetText()
        {
            string ReturnValue = string.Empty;

            Thread t = new Thread(() =>
            {
                ReturnValue = Clipboard.GetText();
            });

            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            return ReturnValue;
        }

    }
}
