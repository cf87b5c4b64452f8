namespace QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo
{
    /// <summary>
    /// The printer setup's multi-column combo box: the report viewer's (052) under the name this part
    /// uses; CheckBoxes is its multi-select list with check boxes.
    /// </summary>
    public class MultiColumnComboBox : QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.MultiCombo.MultiColumnComboBox
    {
        public bool CheckBoxes
        {
            get { return MuliSelect; }
            set { MuliSelect = value; }
        }
    }
}
