/*
 * Code-behind for a week user control whose constructor only loads its markup through
 * InitializeComponent; no other logic is defined here.
 */
using System.Windows.Controls;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    public partial class WeekControl : UserControl
    {
        public WeekControl()
        {
            this.InitializeComponent();
        }
    }
}
