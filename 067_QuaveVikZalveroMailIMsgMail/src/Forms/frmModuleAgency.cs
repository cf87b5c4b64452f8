using System.Data;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Data;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Forms
{
    /// <summary>
    /// The agencies whose units the mail interface serves: the agency codes of the MPS codes table (CodesMPS)
    /// of the common database.
    /// </summary>
    public class frmModuleAgency : Form
    {
        public frmModuleAgency(IRepository CommonRepository)
        {
            this.Text = "Agencies Supported";
            this.ClientSize = new System.Drawing.Size(300, 300);
            ListBox lstAgencies = new ListBox() { Dock = DockStyle.Fill, Name = "lstAgencies" };
            this.Controls.Add(lstAgencies);
            DataSet agencies = CommonRepository.FetchDatasetSQL("SELECT DISTINCT \"AgencyCode\" FROM CodesMPS");
            foreach (DataRow row in agencies.Tables[0].Rows)
            {
                lstAgencies.Items.Add(row["AgencyCode"].ToString().Trim());
            }
        }
    }
}
