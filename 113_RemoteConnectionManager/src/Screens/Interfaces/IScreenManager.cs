/*
 * Describes the host that swaps screens: the container control, the currently and previously
 * loaded panels, and the selected index.
 */
using System.Windows.Forms;
using RemoteConnectionManager.Helpers;

namespace RemoteConnectionManager.Screens.Interfaces
{
    interface IScreenManager
    {
        Control HostPanel
        {
          get;set;
        }

        Panel CurrentlyLoadedControl
        {
          get;set;
        }

        Panel PreviouslyLoadedControl
        {
          get;set;
        }

        int CurrentlySelectedControlIndex
        {
          get;set;
        }
    }
}
