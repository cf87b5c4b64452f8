/*
 * A settings model that holds five text values (a login ID, three directories and a close action
 * code) and four debug flags, and raises PropertyChanged as they are set. The string setters
 * notify only when the new value is non-null. The boolean setters notify on every assignment, even
 * when the value has not changed. MainWindowPresenter fills this model from its view during Save
 * and hands the whole object to the service, so the model carries values and does no persistence
 * itself.
 */
using System;
using System.ComponentModel;
using QuaveVik.Zalvero.CadEx.Server.Models.Interfaces;

namespace QuaveVik.Zalvero.CadEx.Server.Models
{
    public class MainWindowModel : IMainWindowModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Nothing initializes these fields, so the string getters return null and the flags return
        /// false until the first assignment.
        /// </summary>
        private string loginID;
        private string mpsDataDirectory;
        private string depFileDirectory;
        private string exeFileDirectory;
        private string melmeDorToZALVEROCloseActionCode;
        private Boolean isDebugInbound;
        private Boolean isDebugOutbound;
        private Boolean isDebugMdb;
        private Boolean isDebugInternalChat;

        #region IMainWindowModel Members

        public string LoginID
        {
            get
            {
                return loginID;
            }
            set
            {
                loginID = value;
                // A null is still stored, but no event fires. A listener is therefore not told
                // when a value is cleared, and keeps seeing the last non-null notification.
                if (value != null)
                {
                    OnPropertyChanged("LoginID");
                }
            }
        }

        public string MpsDataDirectory
        {
            get
            {
                return mpsDataDirectory;
            }
            set
            {
                mpsDataDirectory = value;
                if (value != null)
                {
                    OnPropertyChanged("MpsDataDirectory");
                }
            }
        }

        public string DepFileDirectory
        {
            get
            {
                return depFileDirectory;
            }
            set
            {
                depFileDirectory = value;
                if (value != null)
                {
                    OnPropertyChanged("DepFileDirectory");
                }
            }
        }

        public string ExeFileDirectory
        {
            get
            {
                return exeFileDirectory;
            }
            set
            {
                exeFileDirectory = value;
                if (value != null)
                {
                    OnPropertyChanged("ExeFileDirectory");
                }
            }
        }

        public string MelmeDorToZALVEROCloseActionCode
        {
            get
            {
                return melmeDorToZALVEROCloseActionCode;
            }
            set
            {
                melmeDorToZALVEROCloseActionCode = value;
                if (value != null)
                {
                    OnPropertyChanged("MelmeDorToZALVEROCloseActionCode");
                }
            }
        }

        public Boolean IsDebugInbound
        {
            get
            {
                return isDebugInbound;
            }
            set
            {
                isDebugInbound = value;
                // This raises the event on every assignment. Setting false over false still
                // notifies, unlike the string setters, which check only for null and not for
                // change.
                OnPropertyChanged("IsDebugInbound");
            }
        }

        public Boolean IsDebugOutbound
        {
            get
            {
                return isDebugOutbound;
            }
            set
            {
                isDebugOutbound = value;
                OnPropertyChanged("IsDebugOutbound");
            }
        }

        public Boolean IsDebugMdb
        {
            get
            {
                return isDebugMdb;
            }
            set
            {
                isDebugMdb = value;
                OnPropertyChanged("IsDebugMdb");
            }
        }

        public Boolean IsDebugInternalChat
        {
            get
            {
                return isDebugInternalChat;
            }
            set
            {
                isDebugInternalChat = value;
                OnPropertyChanged("IsDebugInternalChat");
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscriber attached this does nothing. It is virtual, so a subclass can
        /// intercept or extend every notification the setters raise.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
