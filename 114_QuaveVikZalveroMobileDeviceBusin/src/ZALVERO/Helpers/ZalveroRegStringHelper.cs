/*
 * Slices a fixed-width registration string into named fields by character position; the fields are
 * not parsed or checked.
 */
namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers
{
    public class ZalveroRegStringHelper
    {
        private string _zalveroRegString = string.Empty;

        public ZalveroRegStringHelper(string RegString)
        {
            _zalveroRegString = RegString;
        }

        /// <summary>
        /// The fields sit back to back, 1+8+8+6+6+8+4+6+8+6, ending at position 61. Each getter
        /// throws ArgumentOutOfRangeException if the string stops before the end of its field. A
        /// null string throws on the first property read, not in the constructor.
        /// </summary>
        public string ZALVERODemoYN { get { return _zalveroRegString.Substring(0, 1); } }
        public string ZALVEROEffective { get { return _zalveroRegString.Substring(1, 8); } }
        public string ZALVEROShutdown { get { return _zalveroRegString.Substring(9, 8); } }
        public string ZALVERORegCodeA { get { return _zalveroRegString.Substring(17, 6); } }
        public string ZALVERORegDateCode { get { return _zalveroRegString.Substring(23, 6); } }
        public string ZALVEROLastDate { get { return _zalveroRegString.Substring(29, 8); } }
        public string ZALVEROLastTime { get { return _zalveroRegString.Substring(37, 4); } }
        public string ZALVEROExeCode { get { return _zalveroRegString.Substring(41, 6); } }
        public string ZALVERORegNum { get { return _zalveroRegString.Substring(47, 8); } }
        public string ZALVERORegCodeB { get { return _zalveroRegString.Substring(55, 6); } }

    }
}
