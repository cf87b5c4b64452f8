/*
 * Holds a WinForms ListView of agencies together with the message server, module and system
 * identifiers it belongs to. It raises PropertyChanged with a property's name after each setter
 * stores its value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class SupportedAgenciesModel : ISupportedAgenciesModel
    {
        /// <summary>
        /// Created with the model, so Agencies is never null before a setter runs; each model
        /// instance owns its own control.
        /// </summary>
        private ListView agencies = new ListView();
        private string messageServerID;
        private string moduleID;
        private string useSystem;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)

                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public ListView Agencies
        {
            get
            {
                return this.agencies;
            }

            set
            {
                // Notifies only on assignment; adding, removing or editing items of the held
                // control raises nothing here.
                this.agencies = value;
                this.OnPropertyChanged("Agencies");
            }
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
        public string UseSystem
        {
            get
            {
                return this.useSystem;
            }

            set
            {
                // Any string, null included, is stored as given and announced under UseSystem.
                this.useSystem = value;
                this.OnPropertyChanged("UseSystem");
            }
        }
    }
}
