/*
 * Holds the state for the cross-agency region setup view: a selected cross-agency region with a
 * sorted map from each region key to a list of strings, selected and available agency codes,
 * selected and available region codes, and a set of boolean switches for the setup controls. Every
 * setter stores the value and raises PropertyChanged under the property's name. The maps start
 * empty and the selections start as empty strings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// This model implementation provides the information for the cross-agency region setup view
    /// required to setup the appropriate cross-agency regions and agencies
    /// </summary>
    public class XAgencyRegionSetupModel : IXARegionSetupModel
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The sender is this model, and with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        //-----XAgency-----
        private string _xARegionSelected = string.Empty;
        public string XARegionSelected
        {
            get { return _xARegionSelected; }
            set { _xARegionSelected = value; OnPropertyChanged("XARegionSelected"); }
        }
        /// <summary>
        /// Keys enumerate in sorted order. The List&lt;string&gt; values are references, so changes
        /// to a region's list or to the map's entries are seen by anyone holding it but raise no
        /// notification.
        /// </summary>
        private SortedDictionary<string, List<string>> _xARegionList = new SortedDictionary<string, List<string>>();
        public SortedDictionary<string, List<string>> XARegionList
        {
            get { return _xARegionList; }
            set { _xARegionList = value; OnPropertyChanged("XARegionList"); }
        }

        //------SBC Agency Code 4 Characters-----
        private string _agencyCodeSelected = string.Empty;
        public string AgencyCodeSelected
        {
            get { return _agencyCodeSelected; }
            set { _agencyCodeSelected = value; OnPropertyChanged("AgencyCodeSelected"); }
        }

        /// <summary>
        /// Maps agency codes to their CrossAgencyCodes entries. As with RegionCode below, only
        /// assigning a new dictionary notifies listeners.
        /// </summary>
        private SortedDictionary<string, CrossAgencyCodes> _agencyCode = new SortedDictionary<string, CrossAgencyCodes>();
        public SortedDictionary<string, CrossAgencyCodes> AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; OnPropertyChanged("AgencyCode"); }
        }



        //------SBC Region Code 3 Characters-----
        private string _regionCodeSelected = string.Empty;
        public string RegionCodeSelected
        {
            get { return _regionCodeSelected; }
            set { _regionCodeSelected = value; OnPropertyChanged("RegionCodeSelected"); }
        }

        private SortedDictionary<string, CrossRegionCodes> _regionCode = new SortedDictionary<string, CrossRegionCodes>();
        public SortedDictionary<string, CrossRegionCodes> RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; OnPropertyChanged("RegionCode"); }
        }


        //---For Setup controls
        private bool activeOnly;
        /// <summary>
        /// All six switches start false.
        /// </summary>
        public bool ActiveOnly
        {
            get { return activeOnly; }
            set { activeOnly = value; OnPropertyChanged("ActiveOnly"); }
        }
        private bool thisHubServerOnly;
        public bool ThisHubServerOnly
        {
            get { return thisHubServerOnly; }
            set { thisHubServerOnly = value; OnPropertyChanged("ThisHubServerOnly"); }
        }
        /// <summary>
        /// StateAdd and StateDelete are independent flags. Nothing here stops both from being true
        /// at once, so code that reads them must decide which one wins.
        /// </summary>
        private bool stateAdd;
        public bool StateAdd
        {
            get { return stateAdd; }
            set { stateAdd = value; OnPropertyChanged("StateAdd"); }
        }
        private bool stateDelete;
        public bool StateDelete
        {
            get { return stateDelete; }
            set { stateDelete = value; OnPropertyChanged("StateDelete"); }
        }

        /// <summary>
        /// IsAgency and IsRegion are likewise separate, so both can be set or both cleared.
        /// </summary>
        private bool isAgency;
        public bool IsAgency
        {
            get { return isAgency; }
            set { isAgency = value; OnPropertyChanged("IsAgency"); }
        }
        private bool isRegion;
        public bool IsRegion
        {
            get { return isRegion; }
            set { isRegion = value; OnPropertyChanged("IsRegion"); }
        }

    }
}
