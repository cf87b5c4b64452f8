/*
 * Named column positions for the fields of a user list record, numbered 1 through 17, one constant
 * per field.
 */
namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    public static class UserListHelper
    {
        /// <summary>
        /// Numbering starts at 1, so no field here is named for column 0.
        /// </summary>
        public const int culConnectStatus = 1;
        public const int culSocketTypeLM = 2;
        public const int culID1 = 3;
        public const int culID2 = 4;
        public const int culUnitID = 5;
        public const int culRoutDevice = 6;
        public const int culRoutAgency = 7;
        public const int culDeviceORI = 8;
        public const int culWksIPAddress = 9;
        public const int culRMSPort = 10;
        public const int culMPSPort = 11;
        public const int culTimeOut = 12;
        public const int culConnectKey = 13;
        public const int culMsgProcessorCol = 14;
        public const int culConnectType = 15;
        public const int culHBTimeOut = 16;
        public const int culWinSockIndex = 17;
    }
}
