/*
 * Holds the settings for one supported-agencies view: a ListView of agencies plus message server,
 * module and use-system strings, each raising PropertyChanged with its name after it is set. Only
 * assigning a whole property notifies. The agency ListView is a live WinForms control, so adding
 * or removing its items raises nothing a PropertyChanged listener would see.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO
{
    public class SupportedAgenciesModel : ISupportedAgenciesModel
    {
        #region declarations
        /// <summary>
        /// Starts as an empty ListView rather than null, so callers can read Agencies and use its
        /// Items before anything is assigned.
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
            // With no handler attached, the setter only stores the value.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Agency collection
        /// </summary>
        public ListView Agencies
        {
            get
            {
                return agencies;
            }
            set
            {
                // Assigning null is accepted and replaces the default ListView, after which
                // Agencies returns null.
                agencies = value;
                OnPropertyChanged("Agencies");
            }
        }

        /// <summary>
        /// Message server identifier
        /// </summary>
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

        /// <summary>
        /// Module identifier
        /// </summary>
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

        /// <summary>
        /// Use System flag
        /// </summary>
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
