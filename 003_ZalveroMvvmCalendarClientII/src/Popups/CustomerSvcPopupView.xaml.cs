/*
 * Provides the support-contact popup that AboutPopupView opens as an owned child. It shows a fixed
 * phone number, opens the owner's temp config file with its associated program, and hands
 * hyperlinks to the default browser or mail client. Its DataContext carries its open state: the
 * owner sets it to true on creation, and each close route here sets it to false. The owner's
 * ShowChildWin reads that value to allow a new instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Zalvero.Mvvm;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.Controls;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using System.Diagnostics;
using System.Windows.Navigation;
using System.IO;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// Interaction logic for CustomerSvcPopupView.xaml
    /// </summary>
    public partial class CustomerSvcPopupView : Window
    {
        #region Private Text 

        /// <summary>
        /// Copied into the Phone label by the constructor.
        /// </summary>
        private const string Perform_phone = "555-0100";

        #endregion Private Text 

        #region Public Properties

        /// <summary>
        /// Set only by View_Click from the owner's tPath; it is empty until then.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _path = string.Empty;

        #endregion Public Properties


        #region Constructors

        /// <summary>
        /// The default constructor and form initializer.
        /// </summary>
        public CustomerSvcPopupView()
        {
            InitializeComponent();
            Phone.Content = Perform_phone;
        }

        #endregion

        #region Event Handlers


        /// <summary>
        /// Ok button event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event's arguments.</param>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Window_Closing also sets this, so closing by any route marks the window as
                // closed for the owner.
                this.DataContext = false;
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// View button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_Click(object sender, RoutedEventArgs e)
        {
            // Does anything only when the owner is an AboutPopupView. File.Exists rules out an
            // empty tPath or a file that was never written, and errors from Process.Start are
            // swallowed.
            if (Owner != null)
            {
                try
                {
                    AboutPopupView w = Owner as AboutPopupView;
                    if (w != null)
                    {
                        Path = w.tPath;
                        if (File.Exists(Path))
                        {
                            System.Diagnostics.Process.Start(Path);
                        }

                    }
                }
                catch
                {
                }
            }

        }

        #endregion

        /// <summary>
        /// Window close event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DataContext = false;
        }

        /// <summary>
        /// Hyperlink event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {

            // Marking the event handled stops the Hyperlink's own navigation. On failure, a
            // message box owned by this window is shown and the event stays unhandled.
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not start default browser application.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Hyperlink event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_RequestNavigate_mail(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {

            // Identical to Hyperlink_RequestNavigate apart from the failure message.
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Default mail client could not be started.\n" + ex.Message);
            }

        }
         
    }

 
}
