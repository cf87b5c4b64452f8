using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.ProgressIndicator
{
    /// <summary>
    /// Shows that a search is running: while Enabled, the owner window shows the wait cursor.
    /// </summary>
    public class WaitIndicator
    {
        private readonly Form _owner;
        private bool _enabled;

        public WaitIndicator(Form owner)
        {
            _owner = owner;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                _owner.UseWaitCursor = value;
                _owner.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
            }
        }
    }
}
