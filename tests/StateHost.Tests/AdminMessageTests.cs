using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Xunit;

namespace StateHost.Tests
{
    public class AdminMessageTests : IDisposable, IEventBoardSubscriber
    {
        // A form shown here leaves a Windows Forms context on the test thread, which no one pumps after the test.
        private readonly System.Threading.SynchronizationContext _context = System.Threading.SynchronizationContext.Current;

        // Set once 080's query processor is idle again after taking in the user list (it does so on a thread of its own).
        private volatile bool _userListTaken;

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            var status = e as UpdateMessageStatusEventArgs;
            if (status != null && sender is ZalveroQueryMsgProcessor)
            {
                _userListTaken = status.MessagesStatus == "Idle...";
            }
        }

        public void Dispose()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(_context);
        }

        /// <summary>The operator's admin message (Admin Message tab) goes through the switch to each user on 080's user list.</summary>
        [Fact]
        public void AdminMessageIsSentToTheConnectedWorkstation()
        {
            int switchPort = StateRoundTripTests.FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Start();
                StateRoundTripTests.OwnStateLog(sample);
                var eventBoard = new EventBoard();
                eventBoard.AddSubscriber(this);
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ModulePort = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");

                var switchView = new SwitchConnectionView(utils, eventBoard);
                try
                {
                    Assert.True(switchView.DoStartup());
                    string module = StateRoundTripTests.WaitFor(switchLog, @"IN type 101 id \S+ from (\S+)");
                    using (var workstation = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 10000 })
                    using (var form = new Form())
                    using (var view = new AdminMessageView(utils, eventBoard, switchView._zalveroSwitchManager._zalveroInterfaceSettingsStruct))
                    {
                        var reader = new FrameReader(workstation.GetStream());
                        string header = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "0", "WKS1", module, "").Record;
                        string row = "1|L|101||UNIT1|WKS1|SPD|PA0000001|127.0.0.1|||||" + header.Substring(0, new MsgZALVEROMessageV2String().tFixedRecLen);
                        StateRoundTripTests.Send(workstation, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ModuleUserList, "1", "WKS1", module,
                            new MsgModuleUserListString { muTypeUpdate = "A", muItemNum = "1", VarPortion = row }.tRecBuffer));
                        StateRoundTripTests.WaitFor(switchLog, "(OUT type " + (int)ZalveroMessageType.ModuleUserList + ")");
                        var clock = Stopwatch.StartNew();
                        while (!_userListTaken && clock.Elapsed.TotalSeconds < 30)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }

                        form.Controls.Add(view);
                        form.Show();
                        Assert.Equal("01", ((TextBox)view.Controls.Find("textBoxMessageServerID", true)[0]).Text);
                        view.Controls.Find("textBoxAdminMessage", true)[0].Text = "SYSTEM DOWN AT 2300";
                        ((Button)view.Controls.Find("buttonSend", true)[0]).PerformClick();

                        string error;
                        string content = reader.Next();
                        SwitchMessage message = SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
                        Assert.Equal((int)ZalveroMessageType.AdminMessage, message.Type);
                        var status = new MSGStatusString { tRecBuffer = message.Body };
                        Assert.Equal("ETHER", status.tmsStatusCode.Trim());
                        Assert.Equal("SYSTEM DOWN AT 2300", status.VarPortion.Trim());
                    }
                }
                finally
                {
                    switchView.DoShutdown();
                }
            }
        }
    }
}

