/*
 * Reads fixed-width fields from one registration string by position. A one-character field sits at
 * offset 0, then fields at offsets 1, 9, 17, 23, 29, 37, 41, 47 and 55 have lengths 8, 8, 6, 6, 8,
 * 4, 6, 8 and 6, so the layout spans 61 characters. Each property slices the string on every read,
 * with nothing cached or validated. A string too short for a field makes that property throw
 * ArgumentOutOfRangeException, and a null string makes every property throw
 * NullReferenceException.
 */
namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers
{
    public class ZalveroRegStringHelper
    {
        private string _zalveroRegString = string.Empty;

        /// <summary>
        /// Stores the string as given without a length check, so a short string fails only when a
        /// property that reaches past its end is read.
        /// </summary>
        public ZalveroRegStringHelper(string RegString)
        {
            _zalveroRegString = RegString;
        }

        public string ZALVERODemoYN
        {
            get
            {
                return _zalveroRegString.Substring(0, 1);
            }
        }

        public string ZALVEROEffective
        {
            get
            {
                return _zalveroRegString.Substring(1, 8);
            }
        }

        public string ZALVEROShutdown
        {
            get
            {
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

        /// <summary>
        /// Needs at least 47 characters; a 41-character string reads every earlier property but
        /// throws here and in the two properties after this one.
        /// </summary>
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
