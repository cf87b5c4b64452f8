using System;
using System.Windows;
using System.Diagnostics;
using System.IO;
using System.Windows.Navigation;

namespace QuaveVik.Zalvero.Common.About.Popups
{
    /// <summary>
    /// Our 'Customer Services' Screen...
    /// </summary>
    public partial class CustomerSvcPopupView : Window
    {
        #region Private Fields
        /// <summary>
        /// Shown in the Phone label by the constructor.
        /// </summary>
        const string Perform_phone = "800-555-0100";
        private string _path = string.Empty;
        #endregion
        #region Public Fields
        public string Path
        {
            get { return _path; }
            set { this._path = value; }
        }
        #endregion

        public CustomerSvcPopupView()
        {
            InitializeComponent();
            Phone.Content = Perform_phone;
        }

        /// <summary>
        /// Shut the window down..
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // False tells the owning AboutPopupView that this popup is closed, so its next
                // Client Services click creates a new one.
                this.DataContext = false;
                this.Close();
            }
            catch { }
        }


        /// <summary>
        /// Find the current/typed file and pull in the contents.
        /// </summary>
        private void View_Click(object sender, RoutedEventArgs e)
        {
            if (Owner != null)
            {
                try
                {
                    // Only an AboutPopupView owner supplies a path. With any other owner, or a
                    // missing file such as an empty tPath, the click has no effect.
                    AboutPopupView win = Owner as AboutPopupView;
                    if (win != null)
                    {
                        // Grab File from Parent Window...
                        Path = win.tPath;

                        // Determine if the file is findable from where it should be...
                        if (File.Exists(Path))
                        {
                            // Opens the text file with whatever program the shell associates with
                            // it.
                            Process.Start(Path);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// JIRA 3768: catch the X on the popup and clean it up...
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Covers closing by the title-bar button, which skips Ok_Click, so the owner still
            // sees this popup as closed.
            this.DataContext = false;
        }

        /// <summary>
        /// Handle hyperlink clicks.
        /// </summary>
        private void Hyperlink_RequestNavigate_mail(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                // Marked handled only after the start succeeds. A failure is shown to the user
                // with a message.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Default mail client could not be started.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Handle hyperlink clicks.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not start default browser application.\n" + ex.Message);
            }
        }

    }
}
