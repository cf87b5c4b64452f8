/*
 * Builds the WebBrowser controls a screen needs: one browser docked to fill its parent for the
 * help, about and simulator screens, and null for every other screen.
 */
using RemoteConnectionManager.Enums;
using System.Windows.Forms;
using System.Runtime.CompilerServices;


namespace RemoteConnectionManager.Screens.Layout
{
    class BrowserManager
    {
        /// <summary>
        /// Synchronized on a static method locks on the type, so concurrent callers build their
        /// arrays one at a time; menuItem is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static WebBrowser[] GetBrowsers(Enums.MenuItem menuItem, ScreenType screen)
        {
            WebBrowser[] retVal = null;

            if ((screen == ScreenType.ViewHelp) ||
                (screen == ScreenType.ViewAbout) ||
                (screen == ScreenType.ViewSimulator))
            {
                retVal = new WebBrowser[1];
                retVal[0] = new WebBrowser();
                retVal[0].Dock = System.Windows.Forms.DockStyle.Fill;
            }


            return retVal;
        }
    }
}
