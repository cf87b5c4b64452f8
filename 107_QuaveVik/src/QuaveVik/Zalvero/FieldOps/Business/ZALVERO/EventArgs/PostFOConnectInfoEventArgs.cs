/*
 * Carries a customer's name, agency id and interface id with an event. The constructor stores each
 * argument unchanged, so null replaces the empty-string defaults, and public setters let handlers
 * overwrite the values after the event is raised.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class PostFOConnectInfoEventArgs : System.EventArgs
    {
        #region Class Members

        
        private string _customerName = string.Empty;

        
        private string _customerAgencyId = string.Empty;

        
        private string _customerInterfaceId = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// All three arguments are positional strings, so swapping the agency and interface ids
        /// compiles without error.
        /// </summary>
        public PostFOConnectInfoEventArgs(string customerName, string customerAgencyId, string customerInterfaceId)
        {
            _customerName = customerName;
            _customerAgencyId = customerAgencyId;
            _customerInterfaceId = customerInterfaceId;
            
        }

        #endregion

        #region Properties

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public string CustomerAgencyId
        {
            get { return _customerAgencyId; }
            set { _customerAgencyId = value; }
        }

        public string CustomerInterfaceId
        {
            get { return _customerInterfaceId; }
            set { _customerInterfaceId = value; }
        }

        #endregion
    }
}
