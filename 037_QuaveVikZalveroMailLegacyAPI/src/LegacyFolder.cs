/*
 * Holds a folder record as a string code, a string description and an integer status. The
 * properties are plain get/set pairs with no checks, so the strings stay null until they are
 * assigned.
 */
namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    public class LegacyFolder
    {
        private string _code;
        private string _description;
        private int _status;

        public string Code
        {
            get { return _code; }
            set { _code = value;  }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
