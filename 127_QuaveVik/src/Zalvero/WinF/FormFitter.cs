using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF
{
    /// <summary>
    /// Keeps a form inside the working area of the screen it shows on: when it loads, a form larger than the
    /// area is shrunk to it, and one lying partly outside is moved in.
    /// </summary>
    public class FormFitter
    {
        private Form _form;

        public FormFitter(Form form)
        {
            _form = form;
            if (_form != null)
            {
                _form.Load += new EventHandler(form_Load);
            }
        }

        private void form_Load(object sender, EventArgs e)
        {
            System.Drawing.Rectangle area = Screen.FromControl(_form).WorkingArea;
            int width = Math.Min(_form.Width, area.Width);
            int height = Math.Min(_form.Height, area.Height);
            int left = Math.Max(area.Left, Math.Min(_form.Left, area.Right - width));
            int top = Math.Max(area.Top, Math.Min(_form.Top, area.Bottom - height));
            _form.SetBounds(left, top, width, height);
        }
    }
}
