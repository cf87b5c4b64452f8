using System.Windows.Controls;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    /// <summary>
    /// The tab control that holds the page workspaces in the main window.
    /// </summary>
    public class TabControlEx : TabControl
    {
    }
}
