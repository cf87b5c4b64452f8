/*
 * Holds how an export is delivered: a file switch with a directory, name prefix and delete-after
 * flag, a web switch with a service address and name, and three responder-kind switches. Every
 * setter stores the value and then raises PropertyChanged with the property name, so listeners see
 * each assignment, including repeats of the same value and null strings. The two delivery switches
 * are separate booleans with no rule between them, so both, either or neither may be on. Validate
 * reports only whether the error collection created in the constructor is empty.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class ExportDeliveryModel : IExportDeliveryModel
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and exposed read-only, so callers add to the same list
        /// that Validate counts.
        /// </summary>
        ErrorMessageCollection _errorMessages;
        /// <summary>
        /// File, WEB and their related strings are not tied together here, so a path or address can
        /// be stored while its switch is off.
        /// </summary>
        bool file;
        string filePath;
        bool deleteFile;
        string fileNamePrefix;
        string wEBServiceURL;
        bool wEB;
        string wEBServiceName;
        bool includeEMSResponders;
        bool includeFIREResponders;
        bool includePOLICEResponders;
        #endregion Fields

        #region Constructors

        public ExportDeliveryModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Exports File Means Of Delivery
        /// </summary>
        public bool File
        {
            get
            {
                return file;
            }

            set
            {
                file = value;
                // The name raised must match the property name exactly, since bindings match on
                // this string to decide which value to re-read.
                OnPropertyChanged("File");
            }
        }
        /// <summary>
        /// Export File Storage Directory
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                filePath = value;
                OnPropertyChanged("FilePath");
            }
        }
        /// <summary>
        /// Post Export, Delete File
        /// </summary>
        public bool DeleteFile
        {
            get
            {
                return deleteFile;
            }

            set
            {
                deleteFile = value;
                OnPropertyChanged("DeleteFile");
            }
        }
        /// <summary>
        /// Export File Name Prefix Text
        /// </summary>
        public string FileNamePrefix
        {
            get
            {
                return fileNamePrefix;
            }

            set
            {
                fileNamePrefix = value;
                // The prefix is stored as given; no check for empty or null text is made here.
                OnPropertyChanged("FileNamePrefix");
            }
        }
        /// <summary>
        /// Export Destination Web Address
        /// </summary>
        public string WEBServiceURL
        {
            get
            {
                return wEBServiceURL;
            }

            set
            {
                wEBServiceURL = value;
                OnPropertyChanged("WEBServiceURL");
            }
        }
        /// <summary>
        /// Exports Web Service Means Of Delivery
        /// </summary>
        public bool WEB
        {
            get
            {
                return wEB;
            }

            set
            {
                wEB = value;
                // Raised as "WEB", the exact casing of the property, because a differently cased
                // name would not match it for listeners comparing names.
                OnPropertyChanged("WEB");
            }
        }
        /// <summary>
        /// Current Export Web Service Name
        /// </summary>
        public string WEBServiceName
        {
            get
            {
                return wEBServiceName;
            }

            set
            {
                wEBServiceName = value;
                OnPropertyChanged("WEBServiceName");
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
        /// Indicates Fire Responders Exported
        /// </summary>
        public bool IncludeFIREResponders
        {
            get
            {
                return includeFIREResponders;
            }

            set
            {
                includeFIREResponders = value;
                // The names raised for these responder switches keep the upper-case FIRE, POLICE
                // and EMS spelling of the properties. This differs from the casing of the similar
                // switches on ExportDefinitionsModel, so listeners for the two models need
                // different strings.
                OnPropertyChanged("IncludeFIREResponders");
            }
        }
        /// <summary>
        /// Indicates Police Responders Exported
        /// </summary>
        public bool IncludePOLICEResponders
        {
            get
            {
                return includePOLICEResponders;
            }

            set
            {
                includePOLICEResponders = value;
                OnPropertyChanged("IncludePOLICEResponders");
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skips raising when no handler is attached. It is protected virtual so a subclass can
        /// extend it.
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
            // True only when the collection holds no entries; for example, two entries added by a
            // caller give false.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
