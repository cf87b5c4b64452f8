/*
 * Code-behind that loads the markup and sends right mouse button releases on MainTreeview to the
 * view model's OnShowTypesFlyout, passing the original sender and event arguments along.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Zalvero.Mvvm.Calendar.ClientII.ViewModels;

namespace Zalvero.Mvvm.Calendar.ClientII.Views
{
    /// <summary>
    /// Interaction logic for CalendarView.xaml
    /// </summary>
    public partial class CalendarView : UserControl
    {
        public CalendarView()
        {
            InitializeComponent();
            MainTreeview.PreviewMouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(MainTreeview_PreviewMouseRightButtonUp);
        }
       
        private void MainTreeview_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // When the DataContext is missing or is not a CalendarViewModel, the cast yields null
            // and the click is ignored.
            CalendarViewModel calendarViewModel = this.DataContext as CalendarViewModel;

            if (calendarViewModel != null)
            {
                calendarViewModel.OnShowTypesFlyout(sender, e);
            }
        }      
    }
}
