/*
 * Holds the state for choosing a cross-agency hub ID: a selected message server ID with its list
 * of candidate rows, and a hub designation with its own list. Each setter raises PropertyChanged
 * with the property's name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// This model implementation provides the information for the cross-agency hub Identifier view
    /// required to setup the appropriate cross-agency <c>Hub ID</c>
    /// </summary>
    public class XAgencyHubIDModel : IXAgencyHubIDModel
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }



        //------SBC HubID 4-6 Characters-----
        private string _messageServerIDSelected = string.Empty;
        /// <summary>
        /// Both selected-value strings start empty rather than null.
        /// </summary>
        public string MessageServerIDSelected
        {
            get { return _messageServerIDSelected; }
            set { _messageServerIDSelected = value; OnPropertyChanged("MessageServerIDSelected"); }
        }

        /// <summary>
        /// Unlike the string fields, the lists of string arrays are not created here and stay null
        /// until assigned, so readers must handle null. Changing a list's contents in place raises
        /// no notification.
        /// </summary>
        private List<string[]> _messageServerID;
        public List<string[]> MessageServerID
        {
            get { return _messageServerID; }
            set { _messageServerID = value; OnPropertyChanged("MessageServerID"); }
        }



        //------HubDesignation 2-3 Characters-----
        private string _hubDesignation = string.Empty;
        public string HubDesignation
        {
            get { return _hubDesignation; }
            set { _hubDesignation = value; OnPropertyChanged("HubDesignation"); }
        }

        private List<string[]> _hubDesignations;
        public List<string[]> HubDesignations
        {
            get { return _hubDesignations; }
            set { _hubDesignations = value; OnPropertyChanged("HubDesignations"); }
        }

    }
}
