using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.MultiCombo
{
    /// <summary>
    /// The search window's officer list: the multi-column combo box of the messaging utilities (017's
    /// source, compiled into this assembly by the csproj) under the name this part uses. The search
    /// window's designer sets no columns: the list starts with those of the officer records that
    /// HostView loads (ID, first name, last name, rank, status), any number of which may be ticked.
    /// </summary>
    public class MultiColumnComboBox : QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox
    {
        public MultiColumnComboBox()
        {
            ColumnHeaders = new List<string> { "ID", "First Name", "Last Name", "Rank", "Status" };
            ColumnWidths = new List<int> { 60, 100, 120, 60, 50 };
            MuliSelect = true;
            DisplayContinue = true;
        }
    }
}
