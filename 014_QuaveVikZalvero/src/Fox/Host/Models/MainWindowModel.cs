/*
 * Holds an auto-start flag and two path strings. Each setter stores the value and raises
 * PropertyChanged with the property's name, even when the value is unchanged.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Fox.Host.Models
{
    public class MainWindowModel : INotifyPropertyChanged, IMainWindowModel
    {
        #region class memebers
        private bool autoStart;
        private string rmsDataPath;
        private string rmsExePath;

        #endregion

        #region Accessors
        public bool AutoStart
        {
            get { return autoStart; }
            set
            {
                autoStart = value;
                this.OnPropertyChanged("AutoStart");
            }
        }

        public string RmsDataPath
        {
            get { return rmsDataPath; }
            set
            {
                rmsDataPath = value;
                this.OnPropertyChanged("RmsDataPath");
            }
        }

        public string RmsExePath
        {
            get { return rmsExePath; }
            set
            {
                rmsExePath = value;
                this.OnPropertyChanged("RmsExePath");
            }
        }
        #endregion

        #region PropertyChanged Event Handling

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached. Each setter passes its name
        /// as a string literal, so renaming a property means changing its literal too, or bound
        /// listeners stop being notified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
