/*
 * Query and reply messages keyed by a unique ID, built on the base device message. The reply also
 * carries a report string.
 */
namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages
{
    public class SimplePersonDetailQuery : MobileDeviceMsg
    {
        public string UniqueID;
    }

    public class SimplePersonDetailReply : MobileDeviceMsg
    {
        public string UniqueID;
        public string Report;
    }
}
