using System.ComponentModel;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Models
{
    /// <summary>
    /// Provides an instance of a model for the InputConfig component.
    /// </summary>
    public class InputConfigModel : IInputConfigModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Strings start as null and the flag as false until the presenter copies view values in.
        /// </summary>
        private string watcherFolder; // Watcher Folder
        private string fileDropFolder; // File Drop folder
        private string traceLogFolder; // Trace Logs folder
        private bool traceEnabled; // Enables Tracing if True.

        #region Event Handlers

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IInputConfigModel Interface

        /// <summary>
        /// Gets or sets the watcher folder.
        /// </summary>
        public string WatcherFolder
        {
            get { return watcherFolder; }
            set
            {
                // String != compares text, so assigning equal text raises no event, while changing
                // null to "" does raise one.
                if (value != watcherFolder)
                {
                    watcherFolder = value;
                    // The name passed must match the property name exactly, as listeners such as
                    // the presenter's switch compare it as a string.
                    OnPropertyChanged("WatcherFolder");
                }
            }
        }

        /// <summary>
        /// Gets or sets the file drop folder.
        /// </summary>
        public string FileDropFolder
        {
            get { return fileDropFolder; }
            set
            {
                if (value != fileDropFolder)
                {
                    fileDropFolder = value;
                    OnPropertyChanged("FileDropFolder");
                }
            }
        }

        /// <summary>
        /// Gets or sets the trace log folder.
        /// </summary>
        public string TraceLogFolder
        {
            get { return traceLogFolder; }
            set
            {
                if (value != traceLogFolder)
                {
                    traceLogFolder = value;
                    OnPropertyChanged("TraceLogFolder");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether tracing is enabled.
        /// </summary>
        public bool TraceEnabled
        {
            get { return traceEnabled; }
            set
            {
                // Setting the same bool value again raises no event.
                if (value != traceEnabled)
                {
                    traceEnabled = value;
                    OnPropertyChanged("TraceEnabled");
                }
            }
        }

        #endregion
    }
}
