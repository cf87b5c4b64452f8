/*
 * Code-behind with no logic of its own; it only loads the filters markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.Views
{
    /// <summary>
    /// Interaction logic for FiltersView.xaml
    /// </summary>
    public partial class FiltersView : UserControl
    {
        public FiltersView()
        {
            InitializeComponent();
        }
    }
}
