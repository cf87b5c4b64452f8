using System.Windows.Forms;

namespace JALDANIX.SoftwarUpdate.Server
{
	/// <summary>
	/// Asks the user for a folder.
	/// </summary>
	public class OpenFolderDialog
	{
		/// <summary>
		/// The folder chosen, or "" when the dialog is cancelled.
		/// </summary>
		public string GetFolder()
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : "";
			}
		}
	}
}
