using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF
{
    /// <summary>
    /// A window of its own around one view, which fills it.
    /// </summary>
    public class FloatingViewControlContainer : Form
    {
        private ViewControl _view;

        public FloatingViewControlContainer(ViewControl view)
        {
            _view = view;
            _view.Dock = DockStyle.Fill;
            this.Controls.Add(_view);
        }

        public ViewControl View
        {
            get { return _view; }
        }
    }
}
