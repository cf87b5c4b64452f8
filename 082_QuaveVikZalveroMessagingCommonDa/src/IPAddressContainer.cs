/*
 * Carries an IP address, subnet mask, machine name and machine type as strings with no parsing or
 * validation; any text, including null, is stored as given.
 */
namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
   
    public class IPAddressContainer
    {
        private string _ipAddress = string.Empty;
        private string _ipSubnetMask = string.Empty;
        private string _name = string.Empty;
        private string _type = string.Empty;

        /// <summary>
        /// Chains to the four-argument constructor with empty strings, so a default instance has
        /// every property set to string.Empty rather than null.
        /// </summary>
        public IPAddressContainer() : this(string.Empty, string.Empty, string.Empty, string.Empty)
        {

        }

        /// <summary>
        /// Arguments are stored in the order address, mask, name, type; since all four are strings,
        /// swapped arguments still compile.
        /// </summary>
        public IPAddressContainer(string ipAddress, string ipSubnetMask, string name, string type)
        {
            _ipAddress = ipAddress;
            _ipSubnetMask = ipSubnetMask;
            _name = name;
            _type = type;
        }

        /// <summary>
        /// IP Address like 192.168.18.66
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// IP Subnetmask
        /// </summary>
        public string IPSubnetMask
        {
            get { return _ipSubnetMask; }
            set { _ipSubnetMask = value; }
        }

        /// <summary>
        /// Name of machine
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Type of Machine
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
