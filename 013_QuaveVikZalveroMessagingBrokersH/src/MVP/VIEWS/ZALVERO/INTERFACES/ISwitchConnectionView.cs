/*
 * Has the same members as IOtherServersConnectionView, except that MessageToAdd is a WinForms
 * ListViewItem, which ties implementers and callers to System.Windows.Forms.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface ISwitchConnectionView
  {
    string MsgServerIDSelected { get; set; }
    List<string> MsgServerID { get; set; }
    string MsgServerIP { get; set; }
    int MsgServerPort { get; set; }
    string InterfaceStatus { get; set; }
    string MessageStatus { get; set; }
    int MessagesProcessed { get; set; }
    ListViewItem MessageToAdd { get; set; }
    bool IsDirty { get; }
  }
}
