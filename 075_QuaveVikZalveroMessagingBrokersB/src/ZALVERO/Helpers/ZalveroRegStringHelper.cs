namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Fixed-width fields read by position, with each field starting where the previous one ends.
    /// Reading ZALVERORegCodeB needs at least 61 characters, since it covers offsets 55 to 60. Any
    /// shorter string makes the later getters throw ArgumentOutOfRangeException.
    /// </summary>
    public class ZalveroRegStringHelper
    {
        private string _zalveroRegString = string.Empty;


        public ZalveroRegStringHelper(string RegString)
        {
            // Not validated here. A null or short string fails only when a field is first read.
            _zalveroRegString = RegString;                                       
        }

        public string ZALVERODemoYN
        {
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
            get { return _zalveroRegString.Substring(17, 6); }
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
