using System;
using System.Windows.Forms;

namespace JALDANIX.SoftwareUpdate.Client
{
	/// <summary>
	/// Start of the Mobile Updater: the tray form does the rest (Form1).
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
