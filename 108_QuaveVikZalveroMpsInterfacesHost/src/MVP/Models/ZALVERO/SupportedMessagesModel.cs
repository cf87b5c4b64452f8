/*
 * Has the same members as SupportedAgenciesModel but implements ITestTellusModel: an agency
 * ListView and three strings. Each setter stores its value and then raises PropertyChanged with
 * the property's name. Changing items inside the ListView raises nothing; only assigning Agencies
 * itself does.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO
{
    public class SupportedMessagesModel : ITestTellusModel
    {
        #region declarations
        /// <summary>
        /// Starts as an empty ListView, so Agencies is non-null until a caller assigns null.
        /// </summary>
        private ListView agencies = new ListView();
        private String messageServerID;
        private String moduleID;
        private String useSystem;
        #endregion

        #region events
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Skips raising when no handler is attached, so setting a property on a model nobody
            // observes just stores the value.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties
        public ListView Agencies
        {
            get
            {
                return agencies;
            }
            set
            {
                agencies = value;
                OnPropertyChanged("Agencies");
            }
        }

        public String MessageServerID
        {
            get
            {
                return messageServerID;
            }
            set
            {
                // Every assignment notifies, even when the new value equals the old one.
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

        public String UseSystem
        {
            get
            {
                return useSystem;
            }
            set
            {
                useSystem = value;
                OnPropertyChanged("UseSystem");
            }
        }

        #endregion
    }
}
