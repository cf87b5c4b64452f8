/*
 * Shows two kinds of help for Windows Forms controls. F1 help looks up help records keyed by a
 * control's AccessibleName and AccessibleDescription, joins their RTF text, converts it to plain
 * text and shows it in one shared balloon tooltip, using the first line as the title. F2 help
 * makes sure a compiled help file sits under the SystemRoot or TEMP folder, copying it from the
 * folder QuasaLin.Disk returns for SharedDisk, and then opens its table of contents. The QuasaLin
 * given to the constructor supplies both the data file path and the source folder. Dispose nulls
 * the tooltip, so no help method can run after it.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Collections.Generic;
using HelpRecord = QuaveVik.Zalvero.Common.Objects.Help;

namespace QuaveVik.Zalvero.Business.Common
{
    public class HelpManager : IDisposable
	{
		/// <summary>
		/// Disk number passed to QuasaLin.Disk for the source folder; the returned string is joined
		/// straight to the file name, so it has to end with a path separator.
		/// </summary>
		private const int SharedDisk = 16;

		private bool _disposed = false;
		/// <summary>
		/// One tooltip serves every control, so each F1 call replaces the title set by the previous
		/// one.
		/// </summary>
		private ToolTip            _currentTooltip;
        private QuasaLin     _quasaLin;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="quasaLin"></param>
        public HelpManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
			
			// Icon and balloon style are set once here; ShowF1Help only changes the title and
			// text.
			_currentTooltip = new ToolTip();
			_currentTooltip.ToolTipIcon = ToolTipIcon.Info;
			_currentTooltip.IsBalloon = true;
		}

        /// <summary>
        /// Public Dispose method for this object
        /// </summary>
        public void Dispose() {Dispose(true); GC.SuppressFinalize(this);}
        /// <summary>
        /// Protected Dispose method for this object
        /// </summary>
        /// <param name="disposing"></param>
		protected internal void Dispose(Boolean disposing)
		{
			// The flag turns every Dispose call after the first into a no-op.
			if(!this._disposed)
			{
				if(disposing)
				{
					// Dispose managed resources.
                    if (_quasaLin != null)
                    {
                        // Only the reference is dropped; the QuasaLin object itself is not
                        // disposed here.
                        _quasaLin = null;
                    }
					if(_currentTooltip != null)
					{
						_currentTooltip.Dispose();
						_currentTooltip = null;
					}
				}
				this._disposed = true;
			}
		}

		/// <summary>
		/// Shows the help text pulled from the database
		/// </summary>
		/// <param name="whichControl"></param>
		public void ShowF1Help(Control whichControl)
		{
			string helpTitle = string.Empty;
			string helpText = string.Empty;

			// Clearing first means no earlier tip stays on this control when no help is found
			// below.
			ClearF1Help(whichControl, new EventArgs());

			// Both properties must be non-empty: AccessibleName is the help name and
			// AccessibleDescription the map id.
			if (!string.IsNullOrEmpty(whichControl.AccessibleName) && !string.IsNullOrEmpty(whichControl.AccessibleDescription))
			{
				string help = GetHelpTopic(whichControl.AccessibleName, whichControl.AccessibleDescription);
				if (!string.IsNullOrEmpty(help))
				{
					// CRLF and LF both count as breaks. Example: "Address\r\nEnter street.\nUse
					// caps." gives the title "Address" and the text "Enter street.Use caps.",
					// because the later lines are joined with no separator.
					string[] helpParts = help.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

					if (helpParts.Length > 1)
					{
						helpTitle = helpParts[0];
						for (int i = 1; i < helpParts.Length; i++)
						{
							helpText += helpParts[i];
						}
					}
					else
					{
						// Help with no line break gets the fixed title "ZALVERO Help" and the
						// whole string as its text.
						helpTitle = String.Format("{0} Help", "ZALVERO");
						helpText = help;
					}

					_currentTooltip.ToolTipTitle = helpTitle;
					_currentTooltip.SetToolTip(whichControl, helpText);
					// Placed 5 pixels from the left and 5 above the control's bottom edge, and
					// shown for 5000 ms.
					_currentTooltip.Show(helpText, whichControl, 5, whichControl.Height - 5, 5000);
				}
			}
		}

		/// <summary>
		/// Clears any help text being displayed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ClearF1Help(Object sender, EventArgs e)
		{
			// The sender must be a Control, which lets this method serve as a control event
			// handler; any other type throws InvalidCastException.
			Control whichControl = (Control)sender;
			_currentTooltip.SetToolTip(whichControl, string.Empty);
		}

		/// <summary>
		/// Displays the help file
		/// </summary>
		/// <param name="whichControl"></param>
		public void ShowF2Help(Control whichControl)
		{
			ShowF2Help(whichControl, "IMCCMN.CHM");
		}

        /// <summary>
        /// Copies the help file from the shared disk if needed and displays it
        /// </summary>
        /// <param name="whichControl"></param>
        /// <param name="helpFilename"></param>
        public void ShowF2Help(Control whichControl, string helpFilename)
        {
            string newPath = string.Empty;
            // A missing or blank variable becomes an empty string, so the paths built below then
            // begin with a backslash.
            string envPath = validateEnvironmentPath(Environment.GetEnvironmentVariable("SystemRoot"));
            string tempPath = validateEnvironmentPath(Environment.GetEnvironmentVariable("TEMP"));

            // When neither folder holds the file, the copy goes to SystemRoot first and to TEMP
            // only if that copy throws.
            if (!System.IO.File.Exists(envPath + "\\" + helpFilename) && !System.IO.File.Exists(tempPath + "\\" + helpFilename))
            {
                try
                {
                    whichControl.Cursor = Cursors.WaitCursor; // changes the cursor to a wait cursor
                    // A thrown copy is ignored and leaves newPath empty, which triggers the TEMP
                    // attempt; finally restores the cursor either way.
                    System.IO.File.Copy(_quasaLin.Disk(SharedDisk) + helpFilename, envPath + "\\" + helpFilename, true);
                    newPath = envPath;
                }
                catch { }
                finally { whichControl.Cursor = Cursors.Default; }

                if (string.IsNullOrEmpty(newPath))
                {
                    try
                    {
                        whichControl.Cursor = Cursors.WaitCursor; // changes the cursor to a wait cursor

                        System.IO.File.Copy(_quasaLin.Disk(SharedDisk) + helpFilename, tempPath + "\\" + helpFilename, true);
                        newPath = tempPath;
                    }
                    catch { }
                    finally { whichControl.Cursor = Cursors.Default; }
                }
            }
            else
            {
                // SystemRoot wins when both folders hold the file.
                if (System.IO.File.Exists(envPath + "\\" + helpFilename))
                {
                    newPath = envPath;
                }
                else
                {
                    newPath = tempPath;
                }

                // Differing write times clear newPath; the copies below set it again when they
                // succeed.
                if (System.IO.File.GetLastWriteTime(newPath + "\\" + helpFilename) != System.IO.File.GetLastWriteTime(_quasaLin.Disk(SharedDisk) + helpFilename))
                {
                    newPath = string.Empty;
                }

                try
                {
                    whichControl.Cursor = Cursors.WaitCursor; // changes the cursor to a wait cursor

                    System.IO.File.Copy(_quasaLin.Disk(SharedDisk) + helpFilename, envPath + "\\" + helpFilename, true);
                    newPath = envPath;
                }
                catch { }
                finally { whichControl.Cursor = Cursors.Default; }

                if (string.IsNullOrEmpty(newPath))
                {
                    try
                    {
                        whichControl.Cursor = Cursors.WaitCursor; // changes the cursor to a wait cursor

                        System.IO.File.Copy(_quasaLin.Disk(SharedDisk) + helpFilename, tempPath + "\\" + helpFilename, true);
                        newPath = tempPath;
                    }
                    catch { }
                    finally { whichControl.Cursor = Cursors.Default; }
                }
            }

            // If every copy in the first branch failed, newPath is still empty and the file is
            // opened as a backslash followed by its name.
            System.Windows.Forms.Help.ShowHelp(whichControl, newPath + "\\" + helpFilename, HelpNavigator.TableOfContents);
        }

        #region privates

        private string validateEnvironmentPath(string envPath)
        {
            string path = string.Empty;

            if (string.IsNullOrWhiteSpace(envPath))
            {
                path = string.Empty;
            }
            else
            {
                path = envPath;
            }

            return path;
        }

        /// <summary>
        /// Concatenates VarPortion from every record matching the name and map id, in the order
        /// GetList returns them; no records give an empty string.
        /// </summary>
        private string GetHelpTopicRTF(string helpName, string mapId)
        {
            string helpString = String.Empty;

            using (HelpDALC helpDALC = new HelpDALC(_quasaLin.DataFilePath("HELP"), " ", true, default(BtrFileMode), -1, " "))
            {
                HelpRecord help = new HelpRecord();
                help.AutoTrimFields = true;
                help.HelpName = helpName;
                help.MapID = mapId;
                List<HelpRecord> helps = helpDALC.GetList(help, 0);
                help.Dispose();
                help = null;
                foreach (HelpRecord helpLine in helps)
                {
                    helpString += helpLine.VarPortion;
                }
            }

            return helpString;
        }

        private string GetHelpTopic(string helpName, string mapId)
        {
            string helpText = String.Empty;
            string helpString = GetHelpTopicRTF(helpName, mapId);

            if (!String.IsNullOrEmpty(helpString))
            {
                // The RichTextBox parses the RTF, its Text property yields the plain text, and the
                // using block disposes it.
                using (RichTextBox richTextBox = new RichTextBox())
                {
                    richTextBox.Rtf = helpString;
                    helpText = richTextBox.Text;
                }
            }

            return helpText;
        }

        #endregion

	}//End Class
}//End namespace
