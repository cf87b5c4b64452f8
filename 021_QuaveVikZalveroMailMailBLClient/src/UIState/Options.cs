/*
 * Holds three print and reply toggles with change notification. The defaults include the body and
 * print recipients, but do not print details.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState
{
    public class Options : INotifyPropertyChanged
    {
        private bool _includeBody;
        private bool _printRecipients;
        private bool _printDetails;

        public Options()
        {
            _includeBody = true;
            _printRecipients = true;
            _printDetails = false;
        }

        public bool IncludeBody
        {
            get
            {
                return _includeBody;
            }
            set
            {
                // Setters raise PropertyChanged only when the flag actually flips.
                if (value != _includeBody)
                {
                    _includeBody = value;
                    notifyPropertyChanged("IncludeBody");
                }
            }
        }

        public bool PrintRecipients
        {
            get
            {
                return _printRecipients;
            }
            set
            {
                if (value != _printRecipients)
                {
                    _printRecipients = value;
                    notifyPropertyChanged("PrintRecipients");
                }
            }
        }

        public bool PrintDetails
        {
            get
            {
                return _printDetails;
            }
            set
            {
                if (value != _printDetails)
                {
                    _printDetails = value;
                    notifyPropertyChanged("PrintDetails");
                }
            }
        }

        private void notifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and raising it is skipped.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
