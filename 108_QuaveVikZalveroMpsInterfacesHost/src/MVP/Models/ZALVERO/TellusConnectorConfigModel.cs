/*
 * Holds a connector configuration: message server and module IDs, three on/off flags for police,
 * fire and EMS, and a TellusConnConfigString value. Each setter stores its value and then raises
 * PropertyChanged with the property's name. It fires on every assignment, even when the value is
 * unchanged.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO
{
    public class TellusConnectorConfigModel : ITellusConnectorConfigModel
    {
        #region declarations
        private String messageServerID;
        private String moduleID;
        /// <summary>
        /// The three flags default to false, so a new model has each of them switched off until a
        /// setter runs.
        /// </summary>
        private bool usePoliceConfig;
        private bool useFireConfig;
        private bool useEMSConfig;
        private TellusConnConfigString tellusConnectorConfig;
        #endregion

        #region events
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no handler attached, the value is only stored.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties
        public String MessageServerID
        {
            get
            {
                return messageServerID;
            }
            set
            {
                messageServerID = value;
                OnPropertyChanged("MessageServerID");
            }
        }

        public String ModuleID
        {
            get
            {
                return moduleID;
            }
            set
            {
                moduleID = value;
                OnPropertyChanged("ModuleID");
            }
        }

        public bool UsePoliceConfig
        {
            get
            {
                return usePoliceConfig;
            }
            set
            {
                // Each flag is independent; setting one leaves the others and their events
                // untouched, so all three may be true at once.
                usePoliceConfig = value;
                OnPropertyChanged("UsePoliceConfig");
            }
        }

        public bool UseFireConfig
        {
            get
            {
                return useFireConfig;
            }
            set
            {
                useFireConfig = value;
                OnPropertyChanged("UseFireConfig");
            }
        }

        public bool UseEMSConfig
        {
            get
            {
                return useEMSConfig;
            }
            set
            {
                useEMSConfig = value;
                OnPropertyChanged("UseEMSConfig");
            }
        }

        public TellusConnConfigString TellusConnectorConfig
        {
            get
            {
                return tellusConnectorConfig;
            }
            set
            {
                // Accepts whatever value is passed and raises TellusConnectorConfig; this model
                // neither validates nor inspects it.
                tellusConnectorConfig = value;
                OnPropertyChanged("TellusConnectorConfig");
            }
        }
        #endregion
    }
}
