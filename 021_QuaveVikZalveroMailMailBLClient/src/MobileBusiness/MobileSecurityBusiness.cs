/*
 * Keeps the shared IUserPermissions in step with messages from the mobile connection. A
 * logged-in-user response sets three flags from its payload, and a log-off resets them to fixed
 * values. Any other message type leaves the permissions unchanged.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState.Interfaces;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
    public class MobileSecurityBusiness : IMobileSecurityBusiness
    {
        #region Fields

        private IMobileConnection _connection;
        private IUserPermissions _permissions;

        #endregion

        #region Contructor

        public MobileSecurityBusiness(IMobileConnection connection, IUserPermissions permissions)
        {
            _permissions = permissions;
            _connection = connection;
            // The connection must be non-null. Handlers run on the connection's session thread, so
            // the permissions object is changed there.
            _connection.MessageReceived += onMessageReceived;
        }

        #endregion

        #region Method

        private void onMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            switch (e.Message.Type)
            {
                case MobileMessageTypes.LoggedInUserResponse:
                    processLoggedInUser(e.Message.Payload);
                    break;
                case MobileMessageTypes.LoggedOff:
                    processLogOff();
                    break;
            }
        }

        private void processLogOff()
        {
            // Log-off values: mail allowed, recipients hidden, and the body included in replies by
            // default.
            _permissions.UseMail = true;
            _permissions.ViewRecipients = false;
            _permissions.DefaultIncludeBodyInReply = true;
        }

        private void processLoggedInUser(string payload)
        {
            string[] items = payload.Split('|');
            // Only a payload with exactly seven '|'-separated fields is applied. For
            // "a|b|c|d|Y|N|Y", UseMail is true, ViewRecipients is false and
            // DefaultIncludeBodyInReply is true. Any other field count changes nothing.
            if (items.Length == 7)
            {
                _permissions.UseMail = getPermissionValue(items[4]);
                _permissions.ViewRecipients = getPermissionValue(items[5]);
                _permissions.DefaultIncludeBodyInReply = getPermissionValue(items[6]);
            }
        }

        private bool getPermissionValue(string settingFromPayload)
        {
            // Only an exact uppercase "Y" counts as granted; "y", "Yes" and the empty string all
            // give false.
            if (settingFromPayload == "Y")
                return true;

            return false;
        }

        public IUserPermissions GetUserPermissions()
        {
            // Returns the same instance that incoming messages change, so callers see later
            // updates without calling this again.
            return _permissions;
        }

        #endregion


    }
}
