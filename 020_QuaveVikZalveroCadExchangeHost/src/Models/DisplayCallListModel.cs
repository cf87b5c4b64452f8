/*
 * Holds one flag saying whether the call list is displayed, raising PropertyChanged on each
 * assignment. It also holds a message collection whose emptiness alone decides Validate. The flag
 * is never checked, so validation fails only when some caller adds messages to ErrorMessages.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class DisplayCallListModel : IDisplayCallListModel
    {
        ErrorMessageCollection _errorMessages;

        public DisplayCallListModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #region IDisplayCallListModel Members

        private bool displayCallList;
        public bool DisplayCallList
        {
            get
            {
                return displayCallList;
            }
            set
            {
                displayCallList = value;
                OnPropertyChanged("DisplayCallList");
            }
        }

        # endregion

        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        # endregion

        #region IValidatable Members

        public ErrorMessageCollection ErrorMessages
        {
            get
            {
                return _errorMessages;
            }
        }

        public bool Validate()
        {
            // True while no messages are held; the collection is created in the constructor, so
            // this count is never taken on null.
            return _errorMessages.Count == 0;
        }

        # endregion
    }
}
