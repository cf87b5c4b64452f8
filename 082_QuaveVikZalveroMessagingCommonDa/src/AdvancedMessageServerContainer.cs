/*
 * Holds a server's code, description and IP address as plain strings with no validation. The
 * parameterless constructor chains to the three-argument one with empty strings, so a default
 * instance has no null fields. Constructor arguments are in code, description, IP order.
 */
namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
    public class AdvancedMessageServerContainer
    {

        private string _code = string.Empty;
        private string _decsription = string.Empty;
        private string _ip = string.Empty;


        public AdvancedMessageServerContainer()
            : this(string.Empty, string.Empty, string.Empty)
        {
        }

        public AdvancedMessageServerContainer(string code, string decsription, string ip)
        {
            _ip = ip;
            _code = code;
            _decsription = decsription;
        }

        public string IPAddress
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Decsription
        {
            get { return _decsription; }
            set { _decsription = value; }
        }


    }
}
