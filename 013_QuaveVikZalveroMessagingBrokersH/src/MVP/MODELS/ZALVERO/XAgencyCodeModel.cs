/*
 * Holds cross-agency code settings as a bindable model in which each setter stores its value and
 * then raises PropertyChanged with the property name. AgencyCode and OriginatingHubAgencyID are
 * SortedDictionary lists of CrossAgencyCodes, each paired with a string selection. All strings
 * start as string.Empty and both dictionaries as new empty instances.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    public class XAgencyCodeModel
    :
        INTERFACES.IXAgencyCodeModel,
        INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Data Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// Kept separately from AgencyCode. Nothing here checks that it is a key there, and
        /// changing it does not update AgencyDescription.
        /// </summary>
        public string AgencyCodeSelected
        {
            get { return _agencyCodeSelected; }
            set
            {
                _agencyCodeSelected = value;
                this.OnPropertyChanged("AgencyCodeSelected");
            }
        }
        string _agencyCodeSelected = string.Empty;


        /// <summary>
        /// Reassignment raises a change; an in-place Add or Remove raises nothing, and adding a
        /// duplicate key throws ArgumentException. Keys enumerate in sorted order.
        /// </summary>
        public SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes> AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                _agencyCode = value;
                this.OnPropertyChanged("AgencyCode");
            }
        }
        SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes> _agencyCode = new SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes>();


        public string AgencyDescription
        {
            get { return _agencyDescription; }
            set
            {
                _agencyDescription = value;
                this.OnPropertyChanged("AgencyDescription");
            }
        }
        string _agencyDescription = string.Empty;


        public string OriginatingHubAgencyIDSelected
        {
            get { return _originatingHubAgencyIDSelected; }
            set
            {
                _originatingHubAgencyIDSelected = value;
                this.OnPropertyChanged("OriginatingHubAgencyIDSelected");
            }
        }
        string _originatingHubAgencyIDSelected = string.Empty;


        /// <summary>
        /// A separate dictionary from AgencyCode even though both hold CrossAgencyCodes, so the
        /// same key may appear in both.
        /// </summary>
        public SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes> OriginatingHubAgencyID
        {
            get { return _originatingHubAgencyID; }
            set
            {
                _originatingHubAgencyID = value;
                this.OnPropertyChanged("OriginatingHubAgencyID");
            }
        }
        SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes> _originatingHubAgencyID = new SortedDictionary<string, Common.DataAccess.COMMON.CrossAgencyCodes>();


        /// <summary>
        /// Stored independently of Active; the two flags are not linked here.
        /// </summary>
        public bool NWAgency
        {
            get { return _nWAgency; }
            set
            {
                _nWAgency = value;
                this.OnPropertyChanged("NWAgency");
            }
        }
        bool _nWAgency;


        /// <summary>
        /// No equality check is made, so setting Active to its current value still raises
        /// PropertyChanged.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                this.OnPropertyChanged("Active");
            }
        }
        bool _active;
    }
}
