using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems;
using QuaveVik.Zalvero.Mail.MailBLClient.WinFTools;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    /// <summary>
    /// Chooses a folder of the mailbox definition. ShowDialog gives the folder id and its name, or null when
    /// cancelled or when no folder is chosen.
    /// </summary>
    internal class FolderDialog
    {
        private string _folderStructureXml;
        private FolderListIcons _icons;

        public FolderDialog(string folderStructureXml, FolderListIcons icons)
        {
            _folderStructureXml = folderStructureXml;
            _icons = icons;
        }

        public object[] ShowDialog()
        {
            using (Form form = new Form() { Text = "Choose Folder", ClientSize = new System.Drawing.Size(300, 400), StartPosition = FormStartPosition.CenterParent })
            {
                TreeView tree = new TreeView() { Dock = DockStyle.Fill, HideSelection = false };
                Button ok = new Button() { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(tree);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Kept as it is chosen: Mono's tree forgets its selection when the dialog closes.
                TreeNode chosen = null;
                tree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { chosen = e.Node; };
                new FolderListLoader(tree, _icons).LoadFromXml(_folderStructureXml);
                tree.ExpandAll();
                if (form.ShowDialog() == DialogResult.OK && chosen != null && chosen.Tag is Folder)
                {
                    Folder folder = (Folder)chosen.Tag;
                    return new object[] { folder.MailboxFolderId, folder.Name };
                }
            }
            return null;
        }
    }
}
