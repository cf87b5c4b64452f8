using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Agencies starts as an empty ListView, while Printers and the string fields start null until
    /// they are assigned. MultiAgency starts false.
    /// </summary>
    public class PrinterSetupModel : IPrinterSetupModel
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event handler for Model Property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when Model propery changes. Raises PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, a setter only stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IPrinterSetup Members

        /// <summary>
        /// The agency code for initiating the command. This is the MultiAgency 
        /// argument supplied when State started (-m and -a).
        /// </summary>
        private string messageServerID;

        /// <summary>
        /// The State Module that the command will be applied to. 
        /// This is the ModuleID column in MessageSystem and Module Tables in the Network Database.
        /// </summary>
        string moduleID;

        /// <summary>
        /// The Use System argument (i.e. CAD or RMS).
        /// </summary>
        private string useSystem;

        /// <summary>
        /// The Multi-Agency flag.
        /// </summary>
        private bool multiAgency;

        /// <summary>
        /// The Agency Code.
        /// </summary>
        private string agencyCode;

        /// <summary>
        /// The list of Printers supplied by the Response Message.
        /// </summary>
        private List<string[]> printers;

        /// <summary>
        /// The QueryPrinter argument from SetPrinterSetup.
        /// </summary>
        private string queryPrinter;

        /// <summary>
        /// The QueryPrinted argument from SetPrinterSetup.
        /// </summary>
        private string queryPrinted;

        /// <summary>
        /// The agency code for initiating the command. This is the MultiAgency 
        /// argument supplied when State started (-m and -a).
        /// </summary>
        public string MessageServerID
        {
            get { return messageServerID; }
            set 
            { 
                messageServerID = value;
                OnPropertyChanged("MessageServerID");
            }

        }

        /// <summary>
        /// The State Module that the command will be applied to. 
        /// This is the ModuleID column in MessageSystem and Module Tables in the Network Database.
        /// </summary>
        public string ModuleID
        {
            get { return moduleID; }
            set 
            { 
                moduleID = value;
                OnPropertyChanged("ModuleID");
            }

        }

        /// <summary>
        /// The Use System argument (i.e. CAD or RMS).
        /// </summary>
        public string UseSystem
        {
            get { return useSystem; }
            set 
            { 
                useSystem = value;
                OnPropertyChanged("UseSystem");
            }

        }

        /// <summary>
        /// The Multi-Agency flag.
        /// </summary>
        public bool MultiAgency
        {
            get { return multiAgency; }
            set 
            { 
                // MultiAgency is false until it is set, even if a message server ID has been
                // assigned.
                multiAgency = value;
                OnPropertyChanged("MultiAgency");
            }

        }

        /// <summary>
        /// The Agnecy Code.
        /// </summary>
        public string AgencyCode
        {
            get { return agencyCode; }
            set 
            { 
                agencyCode = value;
                OnPropertyChanged("AgencyCode");
            }

        }

        /// <summary>
        /// The list of Printers supplied by the Response Message.
        /// </summary>
        public List<string[]> Printers
        {
            get { return printers; }
            set 
            { 
                // Only replacing the whole list raises PropertyChanged. Adding to or removing from
                // the current list notifies no one.
                printers = value;
                OnPropertyChanged("Printers");
            }

        }

        /// <summary>
        /// The QueryPrinter argument from SetPrinterSetup.
        /// </summary>
        public string QueryPrinter
        {
            get { return queryPrinter; }
            set 
            { 
                queryPrinter = value;
                OnPropertyChanged("QueryPrinter");
            }

        }

        /// <summary>
        /// The QueryPrinted argument from SetPrinterSetup.
        /// </summary>
        public string QueryPrinted
        {
            get { return queryPrinted; }
            set 
            { 
                queryPrinted = value;
                OnPropertyChanged("QueryPrinted");
            }

        }

        /// <summary>
        /// The listview containing all available agencies.
        /// </summary>
        private ListView agencies = new ListView();

        /// <summary>
        /// The listview containing all available agencies.
        /// </summary>
        public ListView Agencies
        {
            get { return agencies; }
            set 
            { 
                // Changes to the ListView's items raise nothing. Only assigning a different
                // ListView does.
                agencies = value;
                OnPropertyChanged("Agencies");
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PrinterSetupModel()
        {

        }

        #endregion
    }
}
