using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;

namespace DrabeTec
{
    /// <summary>
    /// Help / About: the program's title and version from its assembly.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            using (var assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                Text = "About " + assemblyInfo.Title;
                Controls.Add(new Label { Dock = DockStyle.Fill, Text = string.Format("{0}\r\nVersion {1}", assemblyInfo.Product, assemblyInfo.FileVersion) });
            }
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
