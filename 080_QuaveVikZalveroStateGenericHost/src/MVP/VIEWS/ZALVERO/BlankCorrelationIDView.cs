using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// Blank correlation ID tab: counts the logged state requests and responses that carry no
    /// correlation ID and deletes them.
    /// </summary>
    public partial class BlankCorrelationIDView : UserControl, IBlankCorrelationIDView
    {
        private readonly BlankCorrelationIDPresenter _presenter;
        private Label labelBlankRecordsMessage1;
        private Label labelBlankRecordsMessage2;
        private Label labelDeleteRecordsMessage1;
        private Label labelDeleteRecordsMessage2;
        private Button buttonCheck;
        private Button buttonDeleteRequests;
        private Button buttonDeleteResponses;

        public BlankCorrelationIDView(Utils utils, EventBoard eventBoard)
        {
            InitializeComponent();
            _presenter = new BlankCorrelationIDPresenter(this, new BlankCorrelationIDModel(), new BlankCorrelationIDService(utils, eventBoard), utils, eventBoard);
        }

        private void InitializeComponent()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            buttonCheck = new Button { Text = "Check for Blank IDs", AutoSize = true, Name = "buttonCheck" };
            labelBlankRecordsMessage1 = new Label { AutoSize = true, Name = "labelBlankRecordsMessage1" };
            labelBlankRecordsMessage2 = new Label { AutoSize = true, Name = "labelBlankRecordsMessage2" };
            buttonDeleteRequests = new Button { Text = "Delete Blank Requests", AutoSize = true, Enabled = false, Name = "buttonDeleteRequests" };
            labelDeleteRecordsMessage1 = new Label { AutoSize = true, Name = "labelDeleteRecordsMessage1" };
            buttonDeleteResponses = new Button { Text = "Delete Blank Responses", AutoSize = true, Enabled = false, Name = "buttonDeleteResponses" };
            labelDeleteRecordsMessage2 = new Label { AutoSize = true, Name = "labelDeleteRecordsMessage2" };
            buttonCheck.Click += (s, e) => _presenter.OnCheckForBlankIDs();
            buttonDeleteRequests.Click += (s, e) => _presenter.OnDeleteBlankRequests();
            buttonDeleteResponses.Click += (s, e) => _presenter.OnDeleteBlankResponses();
            panel.Controls.AddRange(new Control[] { buttonCheck, labelBlankRecordsMessage1, labelBlankRecordsMessage2, buttonDeleteRequests, labelDeleteRecordsMessage1, buttonDeleteResponses, labelDeleteRecordsMessage2 });
            Controls.Add(panel);
        }

        public int BlankRequestCounter { set { buttonDeleteRequests.Enabled = value > 0; } }

        public int BlankResponseCounter { set { buttonDeleteResponses.Enabled = value > 0; } }

        public int DeleteRequestCounter { set { buttonDeleteRequests.Enabled = false; } }

        public int DeleteResponseCounter { set { buttonDeleteResponses.Enabled = false; } }

        public string BlankRecordsMessage1 { set { labelBlankRecordsMessage1.Text = value; } }

        public string BlankRecordsMessage2 { set { labelBlankRecordsMessage2.Text = value; } }

        public string DeleteRecordsMessage1 { set { labelDeleteRecordsMessage1.Text = value; } }

        public string DeleteRecordsMessage2 { set { labelDeleteRecordsMessage2.Text = value; } }
    }
}
