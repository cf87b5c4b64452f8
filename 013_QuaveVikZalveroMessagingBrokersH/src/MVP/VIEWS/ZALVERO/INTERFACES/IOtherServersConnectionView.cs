/*
 * Gives the status of a link to another message server. Unlike ISwitchConnectionView, it takes a
 * new message as a string array rather than a ListViewItem.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES
{
  public interface IOtherServersConnectionView
  {
    string MsgServerIDSelected { get; set; }
    List<string> MsgServerID { get; set; }
    string MsgServerIP { get; set; }
    int MsgServerPort { get; set; }
    string InterfaceStatus { get; set; }
    string MessageStatus { get; set; }
    int MessagesProcessed { get; set; }
    string[] MessageToAdd { get; set; }
    bool IsDirty { get; }
  }
}
