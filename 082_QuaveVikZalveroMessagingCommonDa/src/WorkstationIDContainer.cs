/*
 * Pairs a workstation ID with its type and IP address. The fields have no initializer and the
 * parameterless constructor sets nothing, so all three properties are null until assigned. _type
 * and _ipAddress are public fields as well, so callers can read and write them without the
 * properties.
 */
namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON
{
    public class WorkstationIDContainer
    {
        private string _workstationID;
        public string _type;
        public string _ipAddress;

        public WorkstationIDContainer()
        {
        }

        public WorkstationIDContainer(string workstationID, string type, string ipAddress)
        {
            _workstationID = workstationID;
            _type = type;
            _ipAddress = ipAddress;
        }


        /// <summary>
        /// The Workstation ID
        /// </summary>
        public string WorkstationID
        {
            get { return _workstationID; }
            set { _workstationID = value; }
        }

        /// <summary>
        /// The workstation type
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// IP address of the workstation
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
    }
}
