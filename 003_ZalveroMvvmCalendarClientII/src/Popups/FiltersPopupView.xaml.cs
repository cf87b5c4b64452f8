/*
 * Code-behind for the filters window, with no logic of its own beyond loading its XAML-defined
 * layout in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Zalvero.Mvvm;
using Zalvero.Models;
using Zalvero.Mvvm.Calendar.ClientII;
using Zalvero.Mvvm.Calendar.ClientII.Controls;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using Zalvero.Mvvm.Calendar.ClientII.Views;
using Zalvero.Mvvm.Calendar.Model;
using Zalvero.Mcc.Calendar.Common;
using Zalvero.Mvvm.Calendar.Business;
using Zalvero.Mvvm.Types;

namespace Zalvero.Mvvm.Calendar.ClientII.Popups
{
    /// <summary>
    /// Interaction logic for FiltersPopupView.xaml
    /// </summary>
    public partial class FiltersPopupView : Window
    {
        #region Constructors

        /// <summary>
        /// The default constructor and form initializer.
        /// </summary>
        public FiltersPopupView()
        {
            // Builds the elements declared in the XAML; any named element is null until this has
            // run.
            InitializeComponent();
        }

        #endregion
    }
}
