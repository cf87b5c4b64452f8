using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.HelperClasses
{
    /// <summary>
    /// The tab control that holds the calendar views and the main window's workspaces.
    /// </summary>
    public class TabControlEx : TabControl
    {
    }
}
