/*
 * Holds no fields; the event being raised is all it carries.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MainWindow
{
    public class ShowAddressBookEventArgs : EventArgs
    {
        //only using default constructor
        public ShowAddressBookEventArgs() { }
    }
}
