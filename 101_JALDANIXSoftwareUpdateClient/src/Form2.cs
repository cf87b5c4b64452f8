using System;
using System.IO;
using System.Windows.Forms;

namespace JALDANIX.SoftwareUpdate.Client
{
	/// <summary>
	/// Lets the user put the installation off: the chosen time is written to UserSelectedToWait.cfg,
	/// which Form1 reads back, and the snooze timer is set to fire then.
	/// </summary>
	public class Form2 : Form
	{
		private System.Windows.Forms.Timer m_timerInstallSnooze;
		private string m_userSelectedToWaitForInstall;
		private NumericUpDown numericMinutes;
		private Button buttonSnooze;

		public Form2(System.Windows.Forms.Timer timerInstallSnooze, string userSelectedToWaitForInstall)
		{
			m_timerInstallSnooze = timerInstallSnooze;
			m_userSelectedToWaitForInstall = userSelectedToWaitForInstall;
			numericMinutes = new NumericUpDown();
			numericMinutes.Minimum = 1;
			numericMinutes.Maximum = 1440;
			numericMinutes.Value = 60;
			numericMinutes.Location = new System.Drawing.Point(12, 12);
			buttonSnooze = new Button();
			buttonSnooze.Text = "Remind me in (minutes)";
			buttonSnooze.Location = new System.Drawing.Point(140, 10);
			buttonSnooze.Width = 160;
			buttonSnooze.Click += new EventHandler(buttonSnooze_Click);
			Controls.Add(numericMinutes);
			Controls.Add(buttonSnooze);
			ClientSize = new System.Drawing.Size(312, 44);
			Text = "Install later";
		}

		private void buttonSnooze_Click(object sender, EventArgs e)
		{
			DateTime selectedTime = DateTime.Now.AddMinutes((double)numericMinutes.Value);
			File.WriteAllText(m_userSelectedToWaitForInstall, selectedTime.ToString() + Environment.NewLine);
			m_timerInstallSnooze.Interval = (int)numericMinutes.Value * 60000;
			m_timerInstallSnooze.Enabled = true;
			Close();
		}
	}
}
