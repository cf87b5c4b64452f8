namespace InterfaceMonitor.Forms
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>
    /// Sets the start-up path (the folder holding DISK.DAT) that InterfaceMonitorForm reads from
    /// InterfaceMonitorConfiguration.xml next to the executable.
    /// </summary>
    public partial class frmModuleSettings : Form
    {
        private string _configFile = Path.Combine(Application.StartupPath, "InterfaceMonitorConfiguration.xml");

        public frmModuleSettings()
        {
            InitializeComponent();
            if (File.Exists(_configFile))
            {
                XElement startUpPath = XDocument.Load(_configFile).Root.Element("InterfaceSettings").Element("StartUpPath");
                if (startUpPath != null)
                {
                    txtStartUpPath.Text = startUpPath.Value;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            new XDocument(new XElement("InterfaceMonitor", new XElement("InterfaceSettings", new XElement("StartUpPath", txtStartUpPath.Text.Trim())))).Save(_configFile);
            this.DialogResult = DialogResult.OK;
        }
    }
}
