using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrabeTec
{
    /// <summary>
    /// The window of the gateway: the state plug address, the queue, statistic, response time and
    /// CPU figures that the code updates, the status text, the menus and buttons whose handlers the
    /// form holds, and the tray icon. The captions of the figures are their labels' names.
    /// </summary>
    public partial class frmOBSANOInt
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.sysTrayIcon = new NotifyIcon(this.components) { Text = "Zalvero OBSANO Interface", Icon = SystemIcons.Application };
            this.sysTrayIcon.DoubleClick += new EventHandler(this.sysTrayIcon_DoubleClick);

            this.MainMenu1 = new MenuStrip();
            this.MainMenu1.Items.AddRange(new ToolStripItem[] {
                Menu(out mnuFile, "&File", null,
                    Menu(out mnuFileDisconnect, "&Disconnect", mnuFileDisconnect_Click),
                    Menu(out mnuFileCloseConnections, "&Close Connections", mnuFileCloseConnections_Click)),
                Menu(out mnuOptions, "&Options", mnuOptions_Click,
                    Menu(out mnuOptionsValXML, "&Validate XML", mnuOptionsValXML_Click)),
                Menu(out mnuTroubleshoot, "&Troubleshoot", mnuTroubleShoot_Click,
                    Menu(out mnuTShootRefreshQueues, "Refresh Queues", mnuTShootRefreshQueues_Click),
                    Menu(out mnuTShootRestartQueues, "Restart Queues", mnuTShootRestartQueues_Click),
                    Menu(out mnuTShootMultiLineDisplay, "Multi-Line Display", mnuTShootMultiLineDisplay_Click),
                    Menu(out mnuTShootTrace, "Trace", null,
                        Menu(out mnuTShootTraceXML, "XML", mnuTShootTraceXML_Click),
                        Menu(out mnuTShootTraceWinsockConnection, "Winsock Connection", mnuTShootTraceWinsockConnection_Click),
                        Menu(out mnuTShootTraceAll, "All", mnuTShootTraceAll_Click),
                        Menu(out mnuTShootTraceTime, "Times", null,
                            Menu(out mnuTShootTraceTimesAllTimes, "All Times", mnuTShootTraceTimesAllTimes_Click),
                            Menu(out mnuTshootTraceTimesNCICTimes, "NCIC Times", mnuTshootTraceTimesNCICTimes_Click),
                            Menu(out mnuTShootTraceTimesNothingAvailableTimes, "Nothing Available Times", mnuTShootTraceTimesNothingAvailableTimes_Click),
                            Menu(out mnuTShootTraceTimesWantedTimes, "Wanted Times", mnuTShootTraceTimesWantedTimes_Click),
                            Menu(out mnuTShootTraceTimesDMVTimes, "DMV Times", mnuTShootTraceTimesDMVTimes_Click),
                            Menu(out mnuTShootTraceTimesCPUUtilization, "CPU Utilization", mnuTShootTraceTimesCPUUtilization_Click))),
                    Menu(out mnuTShootTimes, "Reset Times", null,
                        Menu(out mnuTShootTimesResetAll, "All", mnuTShootTimesResetAll_Click),
                        Menu(out mnuTShootTimesResetNA, "Nothing Available", mnuTShootTimesResetNA_Click),
                        Menu(out mnuTShootTimesResetNCIC, "NCIC", mnuTShootTimesResetNCIC_Click),
                        Menu(out mnuTShootTimesResetWanted, "Wanted", mnuTShootTimesResetWanted_Click),
                        Menu(out mnuTShootTimesResetDMV, "DMV", mnuTShootTimesResetDMV_Click)),
                    Menu(out mnuTShootSaveXML, "Save XML", null,
                        Menu(out mnuTShootSaveXMLIMC, "IMC", mnuTShootSaveXMLIMC_Click),
                        Menu(out mnuTShootSaveXMLState, "State", mnuTShootSaveXMLState_Click))),
                Menu(out mnuView, "&View", null,
                    Menu(out mnuViewQueueCounts, "Queue Counts", null),
                    Menu(out mnuViewNAResponseTimes, "Nothing Available Response Times", mnuViewNAResponseTimes_Click),
                    Menu(out mnuViewNCICResponseTimes, "NCIC Response Times", mnuViewNCICResponseTimes_Click),
                    Menu(out mnuViewWantedResponseTimes, "Wanted Response Times", mnuViewWantedResponseTimes_Click),
                    Menu(out mnuViewDMVResponseTimes, "DMV Response Times", mnuViewDMVResponseTimes_Click),
                    Menu(out mnuViewCPUUsage, "CPU Usage", mnuViewCPUUsage_Click)),
                Menu(out mnuHelp, "&Help", null,
                    Menu(out mnuHelpAbout, "&About", mnuHelpAbout_Click))});

            FlowLayoutPanel figures = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            figures.Controls.AddRange(new Control[] {
                Field(out txtIPAddress, "txtIPAddress"), Field(out txtIPPort, "txtIPPort"), Field(out txtPollInterval, "txtPollInterval"),
                Figure(out lblStateIntStatus, "lblStateIntStatus"), Figure(out label23, "label23"),
                Figure(out lblRequestQueue, "lblRequestQueue"), Figure(out lblResponseQueue, "lblResponseQueue"), Figure(out lblResultsQueue, "lblResultsQueue"),
                Figure(out lblStatsQueries, "lblStatsQueries"), Figure(out lblStatsResults, "lblStatsResults"), Figure(out lblStatsErrors, "lblStatsErrors"),
                Figure(out lblRequestsPending, "lblRequestsPending"),
                Figure(out Label13, "Label13"), Figure(out lblNAMinTime, "lblNAMinTime"), Figure(out Label9, "Label9"), Figure(out lblNAMaxTime, "lblNAMaxTime"), Figure(out Label12, "Label12"), Figure(out lblNACurrentTime, "lblNACurrentTime"),
                Figure(out Label17, "Label17"), Figure(out lblNCICMin, "lblNCICMin"), Figure(out Label7, "Label7"), Figure(out lblNCICMax, "lblNCICMax"), Figure(out Label16, "Label16"), Figure(out lblNCICCurrent, "lblNCICCurrent"),
                Figure(out Label19, "Label19"), Figure(out lblWantedMin, "lblWantedMin"), Figure(out Label20, "Label20"), Figure(out lblWantedMax, "lblWantedMax"), Figure(out Label22, "Label22"), Figure(out lblWantedCurrent, "lblWantedCurrent"),
                Figure(out Label21, "Label21"), Figure(out lblDMVMin, "lblDMVMin"), Figure(out Label26, "Label26"), Figure(out lblDMVMax, "lblDMVMax"), Figure(out Label28, "Label28"), Figure(out lblDMVCurrent, "lblDMVCurrent"),
                Figure(out lblCPUUsage, "lblCPUUsage"), Figure(out lblCPUThreadTotal, "lblCPUThreadTotal"), Figure(out lblCPUThreadIdle, "lblCPUThreadIdle"),
                Button(out btnResponse, "Response", btnResponse_Click), Button(out btnRestartAllQueues, "Restart All Queues", btnRestartAllQueues_Click),
                Button(out btnResetZALVEROConnectStatus, "Reset ZALVERO Connect Status", btnResetZALVEROConnectStatus_Click),
                Button(out btnShowTimerQueueStatus, "Show Timer/Queue Status", btnShowTimerQueueStatus_Click)});

            this.TextBox1 = new TextBox { Name = "TextBox1", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Bottom, Height = 200 };

            this.Text = "Zalvero OBSANO Interface";
            this.ClientSize = new Size(800, 600);
            this.MainMenuStrip = this.MainMenu1;
            this.Controls.Add(figures);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.MainMenu1);
            this.Load += new EventHandler(this.frmOBSANOInt_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmOBSANOInt_FormClosing);
        }

        private static ToolStripMenuItem Menu(out ToolStripMenuItem item, string text, EventHandler click, params ToolStripItem[] items)
        {
            item = new ToolStripMenuItem(text);
            if (click != null) { item.Click += click; }
            item.DropDownItems.AddRange(items);
            return item;
        }

        private static Label Figure(out Label label, string name)
        {
            return label = new Label { Name = name, Text = name, AutoSize = true };
        }

        private static TextBox Field(out TextBox box, string name)
        {
            return box = new TextBox { Name = name, Width = 160 };
        }

        private static Button Button(out Button button, string text, EventHandler click)
        {
            button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }
    }
}
