using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration
{
    /// <summary>
    /// Edits the notification settings that ConfigurationForm saves as the "NOTIFCONFG" record: one
    /// box per value, filled from the record saved before (read through DatabaseHelper).
    /// </summary>
    public class ConfigureNotifications : Form
    {
        private static readonly string[] _names = { "SystemNotifyEmailGroup", "SystemNotifyErrorsOnly",
            "ArrestNotifyEmailGroup", "ArrestNotifyErrorsOnly", "ArrestNotifyRoleArresting", "ArrestNotifyRoleAssisting",
            "ArrestNotifyRoleBooking", "ArrestNotifyRoleComplaining", "ArrestNotifyRoleCourt", "ArrestNotifyTypeCaseManagement",
            "ArrestNotifyTypeEmail", "CitationNotifyEmailGroup", "CitationNotifyErrorsOnly", "CitationNotifyRoleCourt",
            "CitationNotifyRoleIssuing", "CitationNotifyTypeCaseManagement", "CitationNotifyTypeEmail" };
        private readonly Dictionary<string, TextBox> _boxes = new Dictionary<string, TextBox>();

        public DBHelper DatabaseHelper { get; set; }

        public ConfigureNotifications() {
            Text = "Configure Notifications";
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (string name in _names) {
                _boxes[name] = new TextBox { Name = name, Width = 200 };
                table.Controls.Add(new Label { Text = name, AutoSize = true });
                table.Controls.Add(_boxes[name]);
            }
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            table.Controls.Add(okButton);
            table.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(table);
            Width = 480;
            Height = 560;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (DatabaseHelper == null) return;
            // Same record as ConfigurationForm's SaveSetting("NOTIFCONFG", ..., "CMN", "#AGENCY", "#CURRENT AGENCY#").
            using (NotificationConfigurationString BP = new NotificationConfigurationString()) {
                BP.tRecBuffer = DatabaseHelper.GetSetting("NOTIFCONFG", "CMN", "#AGENCY", "#CURRENT AGENCY#");
                _boxes["SystemNotifyEmailGroup"].Text = BP.SystemNotificationEmailGroup.Trim();
                _boxes["SystemNotifyErrorsOnly"].Text = BP.SystemNotificationErrorOnly.Trim();
                _boxes["ArrestNotifyEmailGroup"].Text = BP.ArrestNotificationEmailGroup.Trim();
                _boxes["ArrestNotifyErrorsOnly"].Text = BP.ArrestNotificationErrorOnly.Trim();
                _boxes["ArrestNotifyRoleArresting"].Text = BP.ArrestNotificationRoleArresting.Trim();
                _boxes["ArrestNotifyRoleAssisting"].Text = BP.ArrestNotificationRoleAssisting.Trim();
                _boxes["ArrestNotifyRoleBooking"].Text = BP.ArrestNotificationRoleBooking.Trim();
                _boxes["ArrestNotifyRoleComplaining"].Text = BP.ArrestNotificationRoleComplaining.Trim();
                _boxes["ArrestNotifyRoleCourt"].Text = BP.ArrestNotificationRoleCourt.Trim();
                _boxes["ArrestNotifyTypeCaseManagement"].Text = BP.ArrestNotificationTypeCaseMgmt.Trim();
                _boxes["ArrestNotifyTypeEmail"].Text = BP.ArrestNotificationTypeEmail.Trim();
                _boxes["CitationNotifyEmailGroup"].Text = BP.CitationNotificationEmailGroup.Trim();
                _boxes["CitationNotifyErrorsOnly"].Text = BP.CitationNotificationErrorOnly.Trim();
                _boxes["CitationNotifyRoleCourt"].Text = BP.CitationNotificationRoleCourt.Trim();
                _boxes["CitationNotifyRoleIssuing"].Text = BP.CitationNotificationRoleIssuing.Trim();
                _boxes["CitationNotifyTypeCaseManagement"].Text = BP.CitationNotificationTypeCaseMgmt.Trim();
                _boxes["CitationNotifyTypeEmail"].Text = BP.CitationNotificationTypeEmail.Trim();
            }
        }

        public string SystemNotifyEmailGroup { get { return _boxes["SystemNotifyEmailGroup"].Text; } }
        public string SystemNotifyErrorsOnly { get { return _boxes["SystemNotifyErrorsOnly"].Text; } }
        public string ArrestNotifyEmailGroup { get { return _boxes["ArrestNotifyEmailGroup"].Text; } }
        public string ArrestNotifyErrorsOnly { get { return _boxes["ArrestNotifyErrorsOnly"].Text; } }
        public string ArrestNotifyRoleArresting { get { return _boxes["ArrestNotifyRoleArresting"].Text; } }
        public string ArrestNotifyRoleAssisting { get { return _boxes["ArrestNotifyRoleAssisting"].Text; } }
        public string ArrestNotifyRoleBooking { get { return _boxes["ArrestNotifyRoleBooking"].Text; } }
        public string ArrestNotifyRoleComplaining { get { return _boxes["ArrestNotifyRoleComplaining"].Text; } }
        public string ArrestNotifyRoleCourt { get { return _boxes["ArrestNotifyRoleCourt"].Text; } }
        public string ArrestNotifyTypeCaseManagement { get { return _boxes["ArrestNotifyTypeCaseManagement"].Text; } }
        public string ArrestNotifyTypeEmail { get { return _boxes["ArrestNotifyTypeEmail"].Text; } }
        public string CitationNotifyEmailGroup { get { return _boxes["CitationNotifyEmailGroup"].Text; } }
        public string CitationNotifyErrorsOnly { get { return _boxes["CitationNotifyErrorsOnly"].Text; } }
        public string CitationNotifyRoleCourt { get { return _boxes["CitationNotifyRoleCourt"].Text; } }
        public string CitationNotifyRoleIssuing { get { return _boxes["CitationNotifyRoleIssuing"].Text; } }
        public string CitationNotifyTypeCaseManagement { get { return _boxes["CitationNotifyTypeCaseManagement"].Text; } }
        public string CitationNotifyTypeEmail { get { return _boxes["CitationNotifyTypeEmail"].Text; } }
    }
}
