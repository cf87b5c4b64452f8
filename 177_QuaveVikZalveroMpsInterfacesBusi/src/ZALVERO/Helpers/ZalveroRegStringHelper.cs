/*
 * Reads fields out of a fixed-width registration string by position. Nothing is parsed or
 * validated, and each property slices the stored string on every access.
 */
namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers
{
    public class ZalveroRegStringHelper
    {
        string _zalveroRegString = string.Empty; 

        public ZalveroRegStringHelper(string RegString)
        {
            _zalveroRegString = RegString; 
        }
        public string ZALVERODemoYN
        {
            // Offsets run contiguously: 0 (1 char), 1–8, 9–16, 17–22, 23–28, 29–36, 37–40, 41–46,
            // 47–54 and 55–60. The string needs at least 61 characters for every property to work;
            // a shorter one makes Substring throw ArgumentOutOfRangeException.
            get { return _zalveroRegString.Substring(0, 1); }
        }
        public string ZALVEROEffective
        {
            get { return _zalveroRegString.Substring(1, 8); }
        }
        public string ZALVEROShutdown
        {
            get { return _zalveroRegString.Substring(9, 8); }
        }
        public string ZALVERORegCodeA
        {
            get
            {
                // Both branches take the six characters at offset 17, so the first character does
                // not change the result.
                return _zalveroRegString.Substring(0, 1) == "Y" ? _zalveroRegString.Substring(17, 6) : _zalveroRegString.Substring(17, 6);
            }
        }
        public string ZALVERORegDateCode
        {
            get { return _zalveroRegString.Substring(23, 6); }
        }
        public string ZALVEROLastDate
        {
            get { return _zalveroRegString.Substring(29, 8); }
        }
        public string ZALVEROLastTime
        {
            get { return _zalveroRegString.Substring(37, 4); }
        }
        public string ZALVEROExeCode
        {
            get { return _zalveroRegString.Substring(41, 6); }
        }
        public string ZALVERORegNum
        {
            get { return _zalveroRegString.Substring(47, 8); }
        }
        public string ZALVERORegCodeB
        {
            get { return _zalveroRegString.Substring(55, 6); }
        }
    }
}
