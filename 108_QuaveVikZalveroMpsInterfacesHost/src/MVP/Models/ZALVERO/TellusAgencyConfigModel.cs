/*
 * Holds the agency configuration being edited: message server and module IDs, the current and
 * selected agency IDs, a list of agency IDs and a string-to-string map of console themes. Each
 * setter stores the value and then raises PropertyChanged with the property's name, so a listener
 * can react to one field at a time. The collections are exposed by reference, so editing them in
 * place raises nothing. Only assigning a new list or dictionary notifies.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Common;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO
{
    /// <summary>
    /// Neither collection field has an initialiser, so AgencyList and ConsoleThemeList return null
    /// until they are assigned, and callers must check before iterating.
    /// </summary>
    public class TellusAgencyConfigModel : ITellusAgencyConfigModel
    {
        #region declarations

        /// <summary>
        /// messageServerID
        /// </summary>
        private String messageServerID;

        /// <summary>
        /// agencyIDSelected
        /// </summary>
        private String agencyIDSelected;

        /// <summary>
        /// moduleID
        /// </summary>
        private String moduleID;
        
        /// <summary>
        /// agencyID
        /// </summary>
        private String agencyID;

        /// <summary>
        /// agencyList
        /// </summary>
        private List<String> agencyList;

        /// <summary>
        /// consoleThemeList
        /// </summary>
        private Dictionary<String,String> consoleThemeList;

        #endregion

        #region events

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // if not null
            if (this.PropertyChanged != null)
            {
                // The null check keeps a setter from throwing on a model nobody observes. Handlers
                // run synchronously, in subscription order, before the setter returns.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// messageServerID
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
        /// agencyIDSelected
        /// </summary>
        public String AgencyIDSelected
        {
            get
            {
                return agencyIDSelected;
            }
            set
            {
                // AgencyIDSelected and AgencyID are separate fields; setting one never updates the
                // other or raises the other's event.
                agencyIDSelected = value;
                OnPropertyChanged("AgencyIDSelected");
            }
        }

        /// <summary>
        /// moduleID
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
        /// agencyID
        /// </summary>
        public String AgencyID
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
        /// AgencyList
        /// </summary>
        public List<string> AgencyList
        {
            get
            {
                return agencyList;
            }
            set
            {
                // Assigning null is accepted and still raises AgencyList, so a listener must
                // handle a null list.
                agencyList = value;
                OnPropertyChanged("AgencyList");
            }
        }

        /// <summary>
        /// ConsoleThemeList
        /// </summary>
        public Dictionary<string, string> ConsoleThemeList
        {
            get
            {
                return consoleThemeList;
            }
            set
            {
                // The dictionary is stored as given, so its key comparer and duplicate-key
                // behaviour come from the caller's instance. ConsoleThemeList is raised only on
                // assignment, not when entries are added.
                consoleThemeList = value;
                OnPropertyChanged("ConsoleThemeList");
            }
        }

        #endregion
    }
}
