/*
 * Slices a fixed-width registration string into named fields by character position. Nothing is
 * validated or cached, and each getter cuts its field again on every read.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers
{
    public class ZalveroRegStringHelper
    {
        /// <summary>
        /// The layout spans 61 characters, with widths 1, 8, 8, 6, 6, 8, 4, 6, 8 and 6 in the order
        /// of the getters below.
        /// </summary>
        private string _zalveroRegString = String.Empty;

        public ZalveroRegStringHelper(string RegString)
        {
            _zalveroRegString = RegString;
        }

        public string ZALVERODemoYN
        {
            get
            {
                // A null string throws NullReferenceException on any read. A short string makes
                // Substring throw ArgumentOutOfRangeException: for example, 37 characters serve
                // every field through ZALVEROLastDate, but ZALVEROLastTime (start 37, length 4)
                // throws.
                return _zalveroRegString.Substring(0, 1);
            }
        }

        public string ZALVEROEffective
        {
            get
            {
                return (_zalveroRegString.Substring(1, 8));
            }
        }

        public string ZALVEROShutdown
        {
            get
            {
                // Starts at 9 because the one-character flag and the 8-character field before it
                // fill positions 0 to 8.
                return _zalveroRegString.Substring(9, 8);
            }
        }

        public string ZALVERORegCodeA
        {
            get
            {
                return _zalveroRegString.Substring(17, 6);
            }
        }

        public string ZALVERORegDateCode
        {
            get
            {
                return _zalveroRegString.Substring(23, 6);
            }
        }

        public string ZALVEROLastDate
        {
            get
            {
                return _zalveroRegString.Substring(29, 8);
            }
        }

        public string ZALVEROLastTime
        {
            get
            {
                return _zalveroRegString.Substring(37, 4);
            }
        }

        public string ZALVEROExeCode
        {
            get
            {
                return _zalveroRegString.Substring(41, 6);
            }
        }

        public string ZALVERORegNum
        {
            get
            {
                return _zalveroRegString.Substring(47, 8);
            }
        }

        public string ZALVERORegCodeB
        {
            get
            {
                return _zalveroRegString.Substring(55, 6);
            }
        }
    }
}
