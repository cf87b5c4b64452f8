using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zalvero.RemoteMessage.Client.Host
{
    /// <summary>
    /// The Static MessageBox.Show() does not allow you to set the owner.  The form that pops up the
    /// message box might be hidden beneath another form.  Self-promoting the form to "TopMost" doesn't
    /// work because the MessageBox is initiated within a new thread.  Instead, we make a hidden form on top
    /// of the current desktop, which the message box then travels up the Z-column to the top of the desktop.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string message)
        {
            // Defaults to an empty title and an OK button.
            return Show(message, System.String.Empty, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK);
        }

        /// <summary>
        /// A 1x1 form serves as owner so the box is raised above other windows, even from a console
        /// host.
        /// </summary>
        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            // Set up a zero-sized form in an unused corner of the desktop.
            // Below, this hidden form will serve as the message box's owner.
            Form topmostForm = new Form();
            topmostForm.Size = new Size(1, 1);
            // Manual is required, or Windows ignores Location and picks a position itself.
            topmostForm.StartPosition = FormStartPosition.Manual;
            Rectangle rect = SystemInformation.VirtualScreen;
            topmostForm.Location = new Point(rect.Bottom + 10, rect.Right + 10);
            topmostForm.Show();

            // Make sure the temporary form is activated, so that the message
            // box will be as well.
            topmostForm.Focus();
            // Focus and BringToFront activate the form before it turns topmost, so the owned box
            // opens active.
            topmostForm.BringToFront();
            topmostForm.TopMost = true;

            // Pass the temporary form to MessageBox.Show() to serve as the message box's owner.
            DialogResult resultQuery = MessageBox.Show(topmostForm, message, title, buttons);

            // Get rid of the temporary form.
            topmostForm.Dispose();

            // The temporary form is already disposed; only the user's choice is returned.
            return resultQuery;
        }
    }
}
