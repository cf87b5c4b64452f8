using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.INTERFACES
{
    public interface IReportView
    {
        List<string> ItemsToView { set; }
        RichTextBox rtb { get; set; }
        bool IsDirty { get; }
    }
}
