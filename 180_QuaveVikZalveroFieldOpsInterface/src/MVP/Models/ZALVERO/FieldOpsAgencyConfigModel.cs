/*
 * Carries the agency configuration for one message server and module: identifiers, the agency
 * chosen from a list, a map of theme names to values, and a FieldOpsConfigString value. Every
 * setter stores the new value first and then raises PropertyChanged with the property name, with
 * no check for equality or null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO
{
    public class FieldOpsAgencyConfigModel : IFieldOpsAgencyConfigModel
    {
        private string messageServerID;
        private string agencyIDSelected;
        private string moduleID;
        private string agencyID;
        /// <summary>
        /// Replacing the list raises AgencyList, but adding or removing items in the list it holds
        /// raises nothing. Listeners only learn of in-place edits if the property is reassigned.
        /// </summary>
        private List<string> agencyList;
        /// <summary>
        /// Starts null, as agencyList does, so callers must assign a dictionary before reading
        /// entries.
        /// </summary>
        private Dictionary<string, string> consoleThemeList;
        private FieldOpsConfigString fieldOpsConfig;
        public event PropertyChangedEventHandler PropertyChanged;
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
        /// <summary>
        /// AgencyIDSelected and AgencyID are separate fields; setting one neither changes nor
        /// notifies the other.
        /// </summary>
        public string AgencyIDSelected
        {
            get { return agencyIDSelected; }
            set
            {
                agencyIDSelected = value;
                this.OnPropertyChanged("AgencyIDSelected");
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
        public string AgencyID
        {
            get
            {
                return this.agencyID;
            }

            set
            {
                this.agencyID = value;
                this.OnPropertyChanged("AgencyID");
            }
        }
        public List<string> AgencyList
        {
            get
            {
                return this.agencyList;
            }
            set
            {
                this.agencyList = value;
                this.OnPropertyChanged("AgencyList");
            }
        }
        public Dictionary<string, string> ConsoleThemeList
        {
            get
            {
                return this.consoleThemeList;
            }
            set
            {
                this.consoleThemeList = value;
                this.OnPropertyChanged("ConsoleThemeList");
            }
        }
        public FieldOpsConfigString FieldOpsConfig
        {
            get
            {
                return this.fieldOpsConfig;
            }

            set
            {
                // Only assigning this property notifies; nothing here watches the
                // FieldOpsConfigString value itself.
                this.fieldOpsConfig = value;
                this.OnPropertyChanged("FieldOpsConfig");
            }
        }
    }
}
