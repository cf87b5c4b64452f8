using System.Drawing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF
{
    /// <summary>
    /// A borderless window with a title and an icon, shown while a program starts.
    /// </summary>
    public class SplashScreen
    {
        private Form _form;

        public void ShowSplash(string title, Icon icon)
        {
            CloseSplash();
            _form = new Form();
            _form.FormBorderStyle = FormBorderStyle.None;
            _form.StartPosition = FormStartPosition.CenterScreen;
            _form.ShowInTaskbar = false;
            _form.Text = title;
            _form.ClientSize = new Size(300, 100);
            _form.Icon = icon;
            Label label = new Label();
            label.Text = title;
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            _form.Controls.Add(label);
            _form.Show();
            _form.Refresh();
        }

        public void CloseSplash()
        {
            if (_form != null)
            {
                _form.Close();
                _form.Dispose();
                _form = null;
            }
        }
    }
}
