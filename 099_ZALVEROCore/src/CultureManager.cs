/*
 * Static wrappers that read and set the current thread's formatting culture and UI culture by
 * name; the instance constructor does nothing.
 */
using System;
using System.Threading;
using System.Globalization;

namespace ZALVERO.Core
{
    public class CultureManager
    {
        public CultureManager()
        {
        }

        public static String Culture
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture.ToString();
            }
            set
            {
                // Affects only the calling thread; new CultureInfo throws for null or an
                // unrecognised name, leaving the culture unchanged.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(value);
            }
        }

        public static String UICulture
        {
            get
            {
                return Thread.CurrentThread.CurrentUICulture.ToString();
            }
            set
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(value);
            }
        }
    }
}
