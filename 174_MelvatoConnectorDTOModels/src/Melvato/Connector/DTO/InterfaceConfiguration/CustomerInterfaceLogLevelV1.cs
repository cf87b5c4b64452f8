/*
 * The explicit values rise with severity, from Verbose 0 to Fatal 5, so levels can be compared
 * numerically.
 */
namespace Melvato.Connector.DTO.InterfaceConfiguration
{
    public enum CustomerInterfaceLogLevelV1
    {
        Verbose = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
    }
}
