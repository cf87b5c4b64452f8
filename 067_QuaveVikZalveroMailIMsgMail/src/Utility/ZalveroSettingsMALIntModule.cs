using System;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    /// <summary>
    /// The mail interface module's settings (SETTINGS record MSGISET of system MAL, per server and module), kept as
    /// one record: the fields in this order, separated by '|'. A record with fewer or bad fields keeps the
    /// defaults for those.
    /// </summary>
    public class ZalveroSettingsMALIntModule
    {
        private const char _separator = '|';

        public int MaxNumberMailMessagesToSendToMobile = 50;
        public string DefaultMobileGUIIPAddress = "127.0.0.1";
        public int DefaultMobileGUIPort = 0;
        public bool AllowMobileToChangeMailGUI = false;
        public int MailPollingInterval = 5;

        public ZalveroSettingsMALIntModule()
        {
        }

        public ZalveroSettingsMALIntModule(string settingsRecord)
        {
            string[] fields = settingsRecord.Trim().Split(_separator);
            int value;
            if (fields.Length > 0 && Int32.TryParse(fields[0], out value)) MaxNumberMailMessagesToSendToMobile = value;
            if (fields.Length > 1 && fields[1].Trim().Length > 0) DefaultMobileGUIIPAddress = fields[1].Trim();
            if (fields.Length > 2 && Int32.TryParse(fields[2], out value)) DefaultMobileGUIPort = value;
            if (fields.Length > 3) AllowMobileToChangeMailGUI = fields[3].Trim() == "Y";
            if (fields.Length > 4 && Int32.TryParse(fields[4], out value)) MailPollingInterval = value;
        }

        public string getSettingsRecord()
        {
            return string.Join(_separator.ToString(), new string[] { MaxNumberMailMessagesToSendToMobile.ToString(), DefaultMobileGUIIPAddress,
                DefaultMobileGUIPort.ToString(), AllowMobileToChangeMailGUI ? "Y" : "N", MailPollingInterval.ToString() });
        }
    }
}
