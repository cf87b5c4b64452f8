/*
 * Holds the trace settings as plain strings and announces each assignment through
 * INotifyPropertyChanged. The presenter subscribes to PropertyChanged and reacts to TraceOn by
 * posting an event. The service fills instances when loading and reads them when saving.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS
{
    public class TraceSettingsModel : ITraceSettingsModel, INotifyPropertyChanged
    {
        #region Private Fields
        private string traceFileLocation;
        private string traceFileSize;
        private string traceFileRollover;
        private string traceLevel;
        private string traceOn;
        #endregion

        #region Constructors
        public TraceSettingsModel()
        {
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Event Handlers
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the names the setters pass must
        /// match the presenter's switch labels exactly, or the change is silently ignored there.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Public Properties
        public string TraceFileLocation 
        {
            get { return traceFileLocation; }
            // Every setter raises the event even when the new value equals the old one, so
            // reassigning the same value still notifies subscribers.
            set
            {
                traceFileLocation = value;
                OnPropertyChanged("TraceFileLocation");
            }
        }

        public string TraceFileSize
        {
            get { return traceFileSize; }
            set
            {
                traceFileSize = value;
                OnPropertyChanged("TraceFileSize");
            }
        }

        public string TraceFileRollover 
        {
            get { return traceFileRollover; }
            set
            {
                traceFileRollover = value;
                OnPropertyChanged("TraceFileRollover");
            }
        }

        public string TraceLevel 
        {
            get { return traceLevel; }
            set
            {
                traceLevel = value; 
                OnPropertyChanged("TraceLevel");
            }
        }

        public string TraceOn 
        {
            get { return traceOn; }
            // Assigning "Y" or "N" here, in any case, makes the presenter post a TraceOnEventArgs
            // on the event board, even if the value did not change.
            set
            {
                traceOn = value; 
                OnPropertyChanged("TraceOn");
            }
        }
        #endregion
    }
}
