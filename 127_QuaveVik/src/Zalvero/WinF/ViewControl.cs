using System.Drawing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF
{
    /// <summary>
    /// The base of the mail clients' views: a user control that a main window or a floating container hosts.
    /// </summary>
    public class ViewControl : UserControl
    {
        /// <summary>
        /// Shows the window that holds this view (a floating container) at the given screen location, or where
        /// it is when there is none.
        /// </summary>
        protected void RequestContainerShow(Point? location)
        {
            Form container = this.FindForm();
            if (container != null)
            {
                if (location.HasValue)
                {
                    container.StartPosition = FormStartPosition.Manual;
                    container.Location = location.Value;
                }
                container.Show();
                container.BringToFront();
            }
        }
    }
}
