using System.ComponentModel;

using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.MODELS
{
    /// <summary>
    /// Represents the model class of TraceSettings.
    /// </summary>
    public class TraceSettingsModel : ITraceSettingsModel, INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// Values are kept as strings exactly as given, with no validation or trimming in this
        /// class.
        /// </summary>
        private string traceFileLocation;
        private string traceFileSize;
        private string traceFileRollover;
        private string traceLevel;
        private string traceOn;
        #endregion

        #region INotifyPropertyChanged events
        /// <summary>
        /// Fired when a property of an object is changed.
        /// </summary>	
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The presenter switches on these exact name strings, so renaming a property means
        /// renaming its string too.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region TraceSettingsModel Properties
        /// <summary>
        /// Model property. Gets or sets the persisted or calculated value of TraceFileLocation.
        /// </summary> 	
        public string TraceFileLocation
        {
            get
            {
                return traceFileLocation;
            }
            set
            {
                traceFileLocation = value;
                OnPropertyChanged("TraceFileLocation");
            }
        }

        /// <summary>
        /// Model property. Gets or sets the persisted or calculated value of TraceFileSize.
        /// </summary> 	
        public string TraceFileSize
        {
            get
            {
                return traceFileSize;
            }
            set
            {
                traceFileSize = value;
                OnPropertyChanged("TraceFileSize");
            }
        }

        /// <summary>
        /// Model property. Gets or sets the persisted or calculated value of TraceFileRollover.
        /// </summary> 	
        public string TraceFileRollover
        {
            get
            {
                return traceFileRollover;
            }
            set
            {
                traceFileRollover = value;
                OnPropertyChanged("TraceFileRollover");
            }
        }


        /// <summary>
        /// Model property. Gets or sets the persisted or calculated value of TraceLevel.
        /// </summary> 	
        public string TraceLevel
        {
            get
            {
                return traceLevel;
            }
            set
            {
                traceLevel = value;
                OnPropertyChanged("TraceLevel");
            }
        }


        /// <summary>
        /// Model property. Gets or sets the persisted or calculated value of TraceOn.
        /// </summary> 	
        public string TraceOn
        {
            get
            {
                return traceOn;
            }
            set
            {
                // The event is raised on every set, including an unchanged value, so each
                // assignment of TraceOn reaches the presenter.
                traceOn = value;
                OnPropertyChanged("TraceOn");
            }
        }
        #endregion
    }
}
