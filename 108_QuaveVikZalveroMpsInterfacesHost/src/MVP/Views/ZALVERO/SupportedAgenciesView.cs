using System;
using System.Windows.Forms;

using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO
{
    /// <summary>
    /// ZALVERO Host Module - SupportedAgenciesView component: the agencies list of the message server
    /// and module this workstation runs as, read through the SupportedAgenciesPresenter.
    /// </summary>
    public class SupportedAgenciesView : UserControl, ISupportedAgenciesView, IEventBoardSubscriber
    {
        private SupportedAgenciesPresenter _presenter;
        private EventBoard _eventBoard;
        private COMMON.Utils _utils;
        private bool _traceOn;
        private bool _isDirty;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        private ListView agencies;
        private string messageServerID = string.Empty;
        private string moduleID = string.Empty;
        private string useSystem = string.Empty;

        private Label labelHeaderText = new Label { Dock = DockStyle.Top };
        private ListView listViewAgencies = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
        private Button buttonSave = new Button { Dock = DockStyle.Bottom, Text = "Save" };

        public SupportedAgenciesView(COMMON.Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            listViewAgencies.Columns.Add("Agencies", 200);
            listViewAgencies.Columns.Add("Agency Code", 200);
            listViewAgencies.Columns.Add("P, E or F", 70);
            buttonSave.Click += buttonSave_Click;
            Controls.Add(listViewAgencies);
            Controls.Add(buttonSave);
            Controls.Add(labelHeaderText);

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            SetupSupportedAgenciesPresenter();
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                _traceOn = ((TraceOnEventArgs)e).TraceOn;
        }

        private bool SetupSupportedAgenciesPresenter()
        {
            try
            {
                _presenter = new SupportedAgenciesPresenter(this, new SupportedAgenciesModel(), new SupportedAgenciesService(_utils, _eventBoard), _utils, _eventBoard);
                LoadAgencies();
                return true;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesView", "SetupSupportedAgenciesPresenter - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
        }

        // The saved setting lists the supported agencies (agency|code|P/E/F rows), each shown checked.
        private void LoadAgencies()
        {
            string stored = _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);
            var list = new ListView();
            var doList = new JalvoLix.DOList();
            if (!string.IsNullOrEmpty(stored.Trim()))
                doList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, ref stored);
            for (int i = 1; i <= doList.ListItems.Count; i++)
            {
                var item = doList.ListItems[i];
                list.Items.Add(new ListViewItem(new[] { item.get_SubItem(1), item.get_SubItem(2), item.get_SubItem(3) }) { Checked = true });
            }
            Agencies = list;
        }

        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            var list = new ListView();
            foreach (ListViewItem item in listViewAgencies.Items)
                list.Items.Add((ListViewItem)item.Clone());
            agencies = list;
            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
                LoadAgencies();
            }
        }

        public ListView Agencies
        {
            get { return agencies; }
            set
            {
                agencies = value;
                listViewAgencies.Items.Clear();
                foreach (ListViewItem item in agencies.Items)
                    listViewAgencies.Items.Add((ListViewItem)item.Clone());
            }
        }

        public string MessageServerID
        {
            get { return messageServerID; }
            set { messageServerID = value.Trim(); labelHeaderText.Text = messageServerID + " - " + moduleID; }
        }

        public string ModuleID
        {
            get { return moduleID; }
            set { moduleID = value.Trim(); _presenter.OnModuleIDChanged(moduleID); }
        }

        public string UseSystem
        {
            get { return useSystem; }
            set { useSystem = value.Trim(); _presenter.OnUseSystemChanged(useSystem); }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }
    }
}
