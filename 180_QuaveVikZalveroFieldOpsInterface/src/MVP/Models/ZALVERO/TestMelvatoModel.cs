/*
 * Holds a WinForms ListView named Agencies with message server, module and system identifiers, and
 * exposes them through ISupportedMessagesModel. Each setter stores its value and then raises
 * PropertyChanged with the property's name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class TestMelvatoModel : ISupportedMessagesModel
    {
        /// <summary>
        /// Each instance creates its own ListView, so Agencies is non-null until a caller assigns
        /// null.
        /// </summary>
        private ListView agencies = new ListView();
        private string messageServerID;
        private string moduleID;
        private string useSystem;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The local copy keeps the null check and the call on the same delegate; with no
        /// subscribers the call is skipped.
        /// </summary>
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
                // Only reassigning Agencies notifies; changes to the items of the held control
                // raise nothing here.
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
                this.useSystem = value;
                this.OnPropertyChanged("UseSystem");
            }
        }
    }
}
