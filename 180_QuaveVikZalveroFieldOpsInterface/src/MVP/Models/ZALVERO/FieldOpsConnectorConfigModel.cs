/*
 * Holds the connector settings for one message server and module: three independent flags choosing
 * police, fire and EMS configuration, and a FieldOpsConnConfigString value. Each setter writes its
 * field and then raises PropertyChanged with the property's name.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class FieldOpsConnectorConfigModel : IFieldOpsConnectorConfigModel
    {
        private string messageServerID;
        private string moduleID;
        /// <summary>
        /// The three flags start false and are not linked. Setting one never clears the others, so
        /// any mix from none to all three can be held at once.
        /// </summary>
        private bool usePoliceConfig;
        private bool useFireConfig;
        private bool useEMSConfig;
        private FieldOpsConnConfigString fieldOpsConnectorConfig;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads PropertyChanged once into a local so the null test and the call use the same
        /// delegate; with no subscribers the notification is skipped.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)

                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string MessageServerID
        {
            get
            {
                return this.messageServerID;
            }

            set
            {
                this.messageServerID = value;
                this.OnPropertyChanged("MessageServerID");
            }
        }
        public string ModuleID
        {
            get
            {
                return this.moduleID;
            }

            set
            {
                this.moduleID = value;
                this.OnPropertyChanged("ModuleID");
            }
        }
        public bool UsePoliceConfig
        {
            get
            {
                return this.usePoliceConfig;
            }

            set
            {
                // Raises UsePoliceConfig even when the flag already holds the same value; for
                // example, assigning true twice fires two events.
                this.usePoliceConfig = value;
                this.OnPropertyChanged("UsePoliceConfig");
            }
        }
        public bool UseFireConfig
        {
            get
            {
                return this.useFireConfig;
            }

            set
            {
                this.useFireConfig = value;
                this.OnPropertyChanged("UseFireConfig");
            }
        }
        public bool UseEMSConfig
        {
            get
            {
                return this.useEMSConfig;
            }

            set
            {
                this.useEMSConfig = value;
                this.OnPropertyChanged("UseEMSConfig");
            }
        }
        public FieldOpsConnConfigString FieldOpsConnectorConfig
        {
            get
            {
                return this.fieldOpsConnectorConfig;
            }

            set
            {
                // Only reassignment notifies; nothing here watches the members of the
                // FieldOpsConnConfigString value.
                this.fieldOpsConnectorConfig = value;
                this.OnPropertyChanged("FieldOpsConnectorConfig");
            }
        }
    }
}
