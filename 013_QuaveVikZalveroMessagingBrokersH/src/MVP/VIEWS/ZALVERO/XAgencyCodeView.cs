using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// Cross-agency agency codes setup: the agency code and originating hub ID lists, the agency's
    /// description and its NW and active flags, saved through the AgencyCodePresenter.
    /// </summary>
    public class XAgencyCodeView : UserControl, IXAgencyCodeView
    {
        #region Data Members

        private AgencyCodePresenter _presenter;
        private SortedDictionary<string, CrossAgencyCodes> _agencyCode;
        private SortedDictionary<string, CrossAgencyCodes> _originatingHubAgencyID;
        private bool _isDirty;
        private readonly ComboBox comboBoxAgencyCode = new ComboBox { Left = 150, Top = 10, Width = 200 };
        private readonly ComboBox comboBoxHubID = new ComboBox { Left = 150, Top = 40, Width = 200 };
        private readonly TextBox textBoxDescription = new TextBox { Left = 150, Top = 70, Width = 300 };
        private readonly CheckBox checkBoxNWAgency = new CheckBox { Left = 150, Top = 100, Text = "NW Agency" };
        private readonly CheckBox checkBoxActive = new CheckBox { Left = 270, Top = 100, Text = "Active" };
        private readonly Button buttonSave = new Button { Left = 150, Top = 130, Text = "Save" };

        #endregion

        #region Constructor

        public XAgencyCodeView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            Controls.Add(new Label { Left = 10, Top = 13, Text = "Agency Code" });
            Controls.Add(new Label { Left = 10, Top = 43, Text = "Originating Hub ID" });
            Controls.Add(new Label { Left = 10, Top = 73, Text = "Description" });
            Controls.AddRange(new Control[] { comboBoxAgencyCode, comboBoxHubID, textBoxDescription, checkBoxNWAgency, checkBoxActive, buttonSave });
            EventHandler dirty = (s, e) => _isDirty = true;
            comboBoxAgencyCode.TextChanged += dirty;
            comboBoxHubID.TextChanged += dirty;
            textBoxDescription.TextChanged += dirty;
            checkBoxNWAgency.CheckedChanged += dirty;
            checkBoxActive.CheckedChanged += dirty;
            buttonSave.Click += (s, e) => _isDirty = !_presenter.Save();

            _presenter = new AgencyCodePresenter(this, new XAgencyCodeModel(), new XAgencyCodeService(utils, eventBoard, zalveroInterfaceSettingsStruct), utils, eventBoard);
            _presenter.Initialize();
            _isDirty = false;
        }

        #endregion

        #region IXAgencyCodeView Members

        public string AgencyCodeSelected
        {
            get { return comboBoxAgencyCode.Text.Trim(); }
            set { comboBoxAgencyCode.Text = value ?? string.Empty; }
        }

        public SortedDictionary<string, CrossAgencyCodes> AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; Fill(comboBoxAgencyCode, value); }
        }

        public string AgencyDescription
        {
            get { return textBoxDescription.Text.Trim(); }
            set { textBoxDescription.Text = value ?? string.Empty; }
        }

        public string OriginatingHubAgencyIDSelected
        {
            get { return comboBoxHubID.Text.Trim(); }
            set { comboBoxHubID.Text = value ?? string.Empty; }
        }

        public SortedDictionary<string, CrossAgencyCodes> OriginatingHubAgencyID
        {
            get { return _originatingHubAgencyID; }
            set { _originatingHubAgencyID = value; Fill(comboBoxHubID, value); }
        }

        public bool NWAgency
        {
            get { return checkBoxNWAgency.Checked; }
            set { checkBoxNWAgency.Checked = value; }
        }

        public bool Active
        {
            get { return checkBoxActive.Checked; }
            set { checkBoxActive.Checked = value; }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        #endregion

        private static void Fill(ComboBox comboBox, SortedDictionary<string, CrossAgencyCodes> items)
        {
            comboBox.Items.Clear();
            if (items != null)
            {
                foreach (string key in items.Keys)
                {
                    comboBox.Items.Add(key);
                }
            }
        }
    }
}
