namespace Zalvero.Mvvm.Calendar.ClientII.HelperClasses
{
    /// <summary>
    /// The F2 help of the ZALVERO WPF clients: the paging client's F2HelpUtility (linked from 058).
    /// </summary>
    public class F2HelpUtility : Zalvero.Mvvm.Paging.ClientII.HelperClasses.F2HelpUtility
    {
        public F2HelpUtility(string myDiskDatPath)
            : base(myDiskDatPath)
        {
        }
    }
}
