using System.Windows;
using System.Windows.Controls;
using Zalvero.Mvvm;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.Controls;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using Zalvero.Mvvm.Calendar.ClientII.Communications;

namespace Zalvero.Mvvm.Calendar.ClientII.Views
{
    /// <summary>
    /// Interaction logic for TypesFlyoutView.xaml
    /// </summary>
    public partial class TypesFlyoutView : UserControl
    {
        #region Constructors

        /// <summary>
        /// The default constructor and initializer.
        /// </summary>
        public TypesFlyoutView()
        {
            // Builds BannerGrid and SelectedEntryType from the XAML. They stay null until this
            // call returns, so no member may use them before it.
            InitializeComponent();
        }

        #endregion
    }
}
