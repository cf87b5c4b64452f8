/*
 * Holds the TTMB configuration for a screen: four directory paths taken from disk entries 15, 1, 2
 * and 10, plus correlation ID, ORI, version, tenant name, agency names and allowed response types.
 * The directory setters are silent, while every other setter raises PropertyChanged with its
 * property name. ConfigureTTMBPresenter subscribes through this concrete type, fills the model
 * from the view on Save, and hands it to ConfigureTTMBService, which reads each property to
 * persist it.
 */
using System.ComponentModel;
using System.Diagnostics;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models.Interfaces;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Models
{
    internal class ConfigureTTMBModel : IConfigureTTMBModel
    {
        string[] _disk;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        private string _CmnDataDirectory;
        private string _ExeDataDirectory;
        private string _ExeDirectory;
        private string _AgencyDirectory;
        private string _NextCorrelationID;
        private string _AgencyORI;
        private string _TTMBVersion;
        private string _TenantName;
        /// <summary>
        /// The presenter assigns the view's own list instances here, so model and view share them.
        /// Adding to or removing from a list raises no event; only replacing it does.
        /// </summary>
        private List<string> _AgencyNames;
        private List<MessageType> _AllowedResponses;

        /// <summary>
        /// Needs a disk array with at least 16 entries, since index 15 is the highest one read.
        /// </summary>
        public ConfigureTTMBModel(string[] disk, TextWriterTraceListenerWithTime tracelistener,bool traceOn)
        {
            this._disk = disk;
            this._tracelistener = tracelistener;
            this._traceOn = traceOn;

            this._CmnDataDirectory = this._disk[15];
            this._ExeDataDirectory = this._disk[1];
            this._ExeDirectory = this._disk[2];
            this._AgencyDirectory = this._disk[10];
        }
        
        #region IConfigureTTMBModel Members

        public string CmnDataDirectory
        {
            get
            {
                return _CmnDataDirectory;
            }
            set
            {
                _CmnDataDirectory = value;
            }
        }

        public string ExeDataDirectory
        {
            get
            {
                return _ExeDataDirectory;
            }
            set
            {
                _ExeDataDirectory = value;
            }
        }

        public string ExeDirectory
        {
            get
            {
                return _ExeDirectory;
            }
            set
            {
                _ExeDirectory = value;
            }
        }

        /// <summary>
        /// Comes from disk index 10, which the FoxTalk model does not read.
        /// </summary>
        public string AgencyDirectory
        {
            get
            {
                return _AgencyDirectory;
            }
            set
            {
                _AgencyDirectory = value;
            }
        }

        public string NextCorrelationID
        {
            get
            {
                return _NextCorrelationID;
            }
            set
            {
                _NextCorrelationID = value;
                OnPropertyChanged("NextCorrelationID");
            }
        }

        public string AgencyORI
        {
            get
            {
                return _AgencyORI;
            }
            set
            {
                _AgencyORI = value;
                OnPropertyChanged("AgencyORI");
            }
        }

        /// <summary>
        /// The service stores this under the setting key "MajorVersion", and the presenter loads it
        /// back from that key.
        /// </summary>
        public string TTMBVersion
        {
            get
            {
                return _TTMBVersion;
            }
            set
            {
                _TTMBVersion = value;
                OnPropertyChanged("TTMBVersion");
            }
        }

        public string TenantName
        {
            get
            {
                return _TenantName;
            }
            set
            {
                _TenantName = value;
                OnPropertyChanged("TenantName");
            }
        }

        /// <summary>
        /// The service saves this list joined with ';'; a null list makes that save fail inside its
        /// own catch.
        /// </summary>
        public List<string> AgencyNames
        {
            get
            {
                return _AgencyNames;
            }
            set
            {
                _AgencyNames = value;
                OnPropertyChanged("AgencyNames");
            }
        }

        /// <summary>
        /// The service saves each entry's enum name followed by ';', and the presenter parses those
        /// names back with Enum.Parse.
        /// </summary>
        public List<MessageType> AllowedResponses
        {
            get
            {
                return _AllowedResponses;
            }
            set
            {
                _AllowedResponses = value;
                OnPropertyChanged("AllowedResponses");
            }
        }
        #endregion

        #region Implement PropertyChanged Event for Data Binding

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The null guard lets setters run with no subscriber. The string must equal the property
        /// name, because the presenter switches on it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion 

        /// <summary>
        /// Puts class, method and message into one labelled line for Trace.WriteLine under the
        /// given category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}",
                                                                 "ClassName", className,
                                                                 "MethodName", methodName,
                                                                 "TraceMessage", traceMessage),
                                                                 category);
            }
        }
    }
}
