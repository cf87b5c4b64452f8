
/*
 * Whether something runs as a Windows service: None is 0 and WindowsService is 1.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum WindowsServiceType
    {
        [PerformEnumeration(Value = "", Caption = "None")]
        None,

        [PerformEnumeration(Value = "", Caption = "Windows Service")]
        WindowsService
    }
}
