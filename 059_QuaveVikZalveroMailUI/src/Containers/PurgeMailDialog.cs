using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;

namespace QuaveVik.Zalvero.Mail.UI.Containers
{
    /// <summary>
    /// Purges the organization's mail through a chosen date, or its deleted mail, through the mail business.
    /// </summary>
    internal class PurgeMailDialog : Form
    {
        private IMailBusiness _business;
        private Guid _organizationId;
        private DateTimePicker dateThrough = new DateTimePicker() { Left = 10, Top = 10, Width = 200 };
        private CheckBox chkDeletedOnly = new CheckBox() { Text = "Deleted mail only", Left = 10, Top = 40, Width = 200, Checked = true };
        private Button btnPurge = new Button() { Text = "Purge", Left = 10, Top = 70 };

        public PurgeMailDialog(IMailBusiness business, Guid organizationId)
        {
            _business = business;
            _organizationId = organizationId;
            this.Text = "Purge Mail";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(230, 105);
            this.Controls.AddRange(new Control[] { dateThrough, chkDeletedOnly, btnPurge });
            btnPurge.Click += new EventHandler(btnPurge_Click);
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            bool purged = chkDeletedOnly.Checked ? _business.PurgeDeletedMailThroughDate(dateThrough.Value.Date) : _business.PurgeMailThroughDate(dateThrough.Value.Date);
            MessageBox.Show(purged ? "The mail has been purged." : "The mail could not be purged.", "Purge Mail");
            if (purged)
            {
                this.Close();
            }
        }
    }
}
