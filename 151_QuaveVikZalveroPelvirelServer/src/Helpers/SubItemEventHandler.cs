/*
 * Defines the handler signature for callbacks that take a sender and SubItemEventArgs.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
