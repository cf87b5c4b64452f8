// WorkstationConnectType: the connection types of a messaging workstation (MSGWKS/MSGWKSV2 WKSConnectType), which
// the AVL client keys its workstation record by and no part holds; written here, the lowest part the client
// references ("M" mobile, as the message broker reads the field).
namespace QuaveVik.Zalvero.Common.Constants
{
    public static class WorkstationConnectType
    {
        public const string MOBILE_CLIENT = "M";
    }
}
