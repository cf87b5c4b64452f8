using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Zalvero.Mvvm;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.Controls;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// Interaction logic for DailyEntryPopupView.xaml
    /// </summary>
    public partial class DailyEntryPopupView : Window
    {
        #region Constructors

        /// <summary>
        /// The default constructor and form initializer.
        /// </summary>
        public DailyEntryPopupView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Ok button event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event's arguments.</param>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and returns true to its
            // caller. It throws if the window was opened with Show.
            this.DialogResult = true;
            Close();
        }

        #endregion
    }
}
