/*
 * Endpoint and direction of a transmission; the default value 0 matches no member.
 */
namespace BELVANIX.Logging.Types
{
    public enum TransmissionDirection
    {
        ToCFNG = 1,
        FromCFNG = 2,
        ToCAD = 3,
        FromCAD = 4
    }
}
