using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF
{
    /// <summary>
    /// Shows the wait cursor over a control while Enabled is true.
    /// </summary>
    public class WaitIndicator
    {
        private Control _owner;
        private bool _enabled;

        public WaitIndicator(Control owner)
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
