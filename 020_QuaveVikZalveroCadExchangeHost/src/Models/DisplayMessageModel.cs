/*
 * Holds one on/off flag for showing a message and reports each assignment of it through
 * PropertyChanged so bound views can refresh. It also exposes an error list, and whether that list
 * is empty is the only test Validate applies.
 */
using System;
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class DisplayMessageModel : IDisplayMessageModel
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and never replaced, so callers holding the ErrorMessages
        /// reference keep seeing the same list.
        /// </summary>
        ErrorMessageCollection _errorMessages;

        bool displayMessage;
        #endregion Fields

        #region Constructors

        public DisplayMessageModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Flags whether to display the message received in the MDB or not.
        /// </summary>
        public bool DisplayMessage
        {
            get
            {
                return displayMessage;
            }

            set
            {
                displayMessage = value;
                // Raised on every assignment, even when the new value equals the old one.
                OnPropertyChanged("DisplayMessage");
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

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
            // Passes only while the list is empty. Nothing in this class adds entries, so a false
            // result comes from entries added by callers.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
