/*
 * Event data with a settable exit flag, for a handler delegate that takes no sender.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Events
{
    public class ApplicationExitEventArgs : EventArgs
    {
        public bool ExitApplication { get; set; }
    }

    public delegate void ApplicationExitEventHandler(ApplicationExitEventArgs e);

}
