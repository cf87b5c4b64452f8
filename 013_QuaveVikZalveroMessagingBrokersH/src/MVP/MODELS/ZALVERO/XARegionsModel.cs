/*
 * Holds the state of the cross-agency region maintenance view: the selected region code, a sorted
 * map of region codes, a description, the selected originating hub agency, a sorted map of agency
 * codes and an active flag. Each setter stores its value and raises PropertyChanged with the
 * property name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// This model implementation provides the information for the cross-agency regions view
    /// required to maintain the cross-agency region codes
    /// </summary>
    public class XARegionsModel : IXARegionsModel
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise it notifies with this model as
        /// sender.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //------Hub SBC Region Code 3 Characters-----
        private string _regionCodeSelected = string.Empty;
        public string RegionCodeSelected
        {
            get { return _regionCodeSelected; }
            set { _regionCodeSelected = value; OnPropertyChanged("RegionCodeSelected"); }
        }
        /// <summary>
        /// Starts empty rather than null and keeps its keys sorted under the default string
        /// comparer, so lists filled from it come out in order. Only replacing the whole dictionary
        /// raises a notification; adding or removing entries in place does not.
        /// </summary>
        private SortedDictionary<string, CrossRegionCodes> _regionCode = new SortedDictionary<string, CrossRegionCodes>();
        public SortedDictionary<string, CrossRegionCodes> RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; OnPropertyChanged("RegionCode"); }
        }

        private string _regionDescription = string.Empty;
        public string RegionDescription
        {
            get { return _regionDescription; }
            set { _regionDescription = value; OnPropertyChanged("RegionDescription"); }
        }

        //------Hub SBC Agency Code 4 Characters-----
        private string _originatingHubAgencyIDSelected = string.Empty;
        public string OriginatingHubAgencyIDSelected
        {
            get { return _originatingHubAgencyIDSelected; }
            set { _originatingHubAgencyIDSelected = value; OnPropertyChanged("OriginatingHubAgencyIDSelected"); }
        }

        /// <summary>
        /// Follows the same rules as RegionCode: it starts empty, enumerates in key order and
        /// notifies only when the dictionary itself is replaced.
        /// </summary>
        private SortedDictionary<string, CrossAgencyCodes> _originatingHubAgencyID = new SortedDictionary<string, CrossAgencyCodes>();
        public SortedDictionary<string, CrossAgencyCodes> OriginatingHubAgencyID {
            get { return _originatingHubAgencyID; }
            set { _originatingHubAgencyID = value; OnPropertyChanged("OriginatingHubAgencyID"); }
        }


        private bool _active = false;
        public bool Active
        {
            get { return _active; }
            set { _active = value; OnPropertyChanged("Active"); }
        }

    }
}
