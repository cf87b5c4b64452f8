using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mail.UI
{
    /// <summary>
    /// Shows an error message with its details below it.
    /// </summary>
    public class MessageForm : Form
    {
        public MessageForm(string message, string details)
        {
            this.Text = "Secure Mail";
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            TextBox text = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = details };
            Label label = new Label() { Text = message, Dock = DockStyle.Top, Height = 40 };
            Button ok = new Button() { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { text, label, ok });
            this.AcceptButton = ok;
        }
    }
}
