using System.Windows;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// The print popup, shown by IUIVisualizerService with a PrintViewModel.
    /// </summary>
    public partial class PrintPopupView : Window
    {
        public PrintPopupView()
        {
            InitializeComponent();
        }
    }
}
