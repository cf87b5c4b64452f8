/*
 * Stores the settings that describe one export definition: identifiers, a license count and active
 * flag, a configuration type, and switches for which responder kinds, narratives and vehicles go
 * into the export. Each property setter stores its value and then raises PropertyChanged with the
 * property's name, so a bound view or other listener sees every assignment in the order it
 * happens. The error collection is made in the constructor and read through ErrorMessages.
 * Validate only checks whether that collection is empty and does no checking of the property
 * values itself.
 */
using System;
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class ExportDefinitionsModel : IExportDefinitionsModel
    {
        #region Fields

        /// <summary>
        /// Assigned once in the constructor and replaced by no member here, so entries added
        /// through ErrorMessages stay visible to Validate.
        /// </summary>
        ErrorMessageCollection _errorMessages;
        string configID;
        string agencyID;
        /// <summary>
        /// Kept as a plain int with no range check, so zero or negative counts are stored as given.
        /// </summary>
        int licenseLimit;
        bool isActive;
        bool includePoliceResponders;
        bool includeFireResponders;
        bool includeEMSResponders;
        bool includeNarratives;
        bool includeVehicles;
        string configType;
        #endregion Fields

        #region Constructors

        public ExportDefinitionsModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Interface Instance Identifier.
        /// </summary>
        public string ConfigID
        {
            get
            {
                return configID;
            }

            set
            {
                configID = value;
                // The notification follows the assignment so handlers reading ConfigID see the new
                // value. The string passed must match the property name, or listeners matching on
                // it will not recognise the change.
                OnPropertyChanged("ConfigID");
            }
        }
        /// <summary>
        /// Export Agency Identifier
        /// </summary>
        public string AgencyID
        {
            get
            {
                return agencyID;
            }

            set
            {
                agencyID = value;
                OnPropertyChanged("AgencyID");
            }
        }
        /// <summary>
        /// Interface License Count
        /// </summary>
        public int LicenseLimit
        {
            get
            {
                return licenseLimit;
            }

            set
            {
                licenseLimit = value;
                OnPropertyChanged("LicenseLimit");
            }
        }
        /// <summary>
        /// Indicates Interface License Is Active
        /// </summary>
        public bool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                isActive = value;
                OnPropertyChanged("IsActive");
            }
        }
        /// <summary>
        /// Indicates Police Responders Exported
        /// </summary>
        public bool IncludePoliceResponders
        {
            get
            {
                return includePoliceResponders;
            }

            set
            {
                includePoliceResponders = value;
                // The three responder switches are independent: setting one does not change the
                // others, so any combination, including none, can be stored.
                OnPropertyChanged("IncludePoliceResponders");
            }
        }
        /// <summary>
        /// Indicates Fire Responders Exported
        /// </summary>
        public bool IncludeFireResponders
        {
            get
            {
                return includeFireResponders;
            }

            set
            {
                includeFireResponders = value;
                OnPropertyChanged("IncludeFireResponders");
            }
        }
        /// <summary>
        /// Indicates EMS Responders Exported
        /// </summary>
        public bool IncludeEMSResponders
        {
            get
            {
                return includeEMSResponders;
            }

            set
            {
                includeEMSResponders = value;
                OnPropertyChanged("IncludeEMSResponders");
            }
        }
        /// <summary>
        /// Indicates Narratives Exported
        /// </summary>
        public bool IncludeNarratives
        {
            get
            {
                return includeNarratives;
            }

            set
            {
                includeNarratives = value;
                OnPropertyChanged("IncludeNarratives");
            }
        }
        /// <summary>
        /// Indicates Vehicles Exported
        /// </summary>
        public bool IncludeVehicles
        {
            get
            {
                return includeVehicles;
            }

            set
            {
                includeVehicles = value;
                OnPropertyChanged("IncludeVehicles");
            }
        }
        /// <summary>
        /// Interface Configuration Type
        /// </summary>
        public string ConfigType
        {
            get
            {
                return configType;
            }

            set
            {
                configType = value;
                // Like the other setters, this raises PropertyChanged even when the assigned value
                // equals the current one, and a null string is stored and reported too.
                OnPropertyChanged("ConfigType");
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual so a derived model can add work around the notification. The null
        /// check skips raising when no handler is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region IValidatable Members

        public ErrorMessageCollection ErrorMessages
        {
            get { return _errorMessages; }
        }

        public bool Validate()
        {
            // Example: an empty collection gives true. After a caller adds one entry through
            // ErrorMessages, it gives false until that entry is removed.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
