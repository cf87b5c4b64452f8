namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.MultiCombo
{
    /// <summary>
    /// The search window's officer list: the multi-column combo box of the messaging utilities (017's
    /// source, compiled into this assembly by the csproj) under the name this part uses.
    /// </summary>
    public class MultiColumnComboBox : QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox
    {
    }
}
