using System.Windows;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// The busy notice, shown by IUIVisualizerService with a SystemIsBusyViewModel.
    /// </summary>
    public partial class SystemIsBusyPopupView : Window
    {
        public SystemIsBusyPopupView()
        {
            InitializeComponent();
        }
    }
}
