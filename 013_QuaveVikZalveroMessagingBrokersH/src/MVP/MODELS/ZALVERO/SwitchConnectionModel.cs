/*
 * Holds the status of a switch connection as a bindable model. It has the same members as the
 * other-servers status model, except that MessageToAdd is a Windows Forms ListViewItem. Every
 * setter stores its value and then raises PropertyChanged with the property name. MsgServerID
 * starts as an empty list, the ints at 0 and the rest at null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
  public class SwitchConnectionModel
  :
    INTERFACES.ISwitchConnectionModel,
    INotifyPropertyChanged
  {
    #region INotifyPropertyChanged Data Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Guards against a null event, so raising with no subscribers does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(
                            string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this,
           new PropertyChangedEventArgs(propertyName));
    }

    #endregion


    public string MsgServerIDSelected
    {
      get { return msgServerIDSelected; }
      set
      {
        msgServerIDSelected = value;
        this.OnPropertyChanged("MsgServerIDSelected");
      }
    }
    string msgServerIDSelected;

    /// <summary>
    /// Only reassignment notifies; editing the list in place does not.
    /// </summary>
    public List<string> MsgServerID
    {
      get { return msgServerID; }
      set
      {
        msgServerID = value;
        this.OnPropertyChanged("MsgServerID");
      }
    }
    List<string> msgServerID = new List<string>();

    public string MsgServerIP
    {
      get { return msgServerIP; }
      set
      {
        msgServerIP = value;
        this.OnPropertyChanged("MsgServerIP");
      }
    }
    string msgServerIP;

    public int MsgServerPort
    {
      get { return msgServerPort; }
      set
      {
        msgServerPort = value;
        this.OnPropertyChanged("MsgServerPort");
      }
    }
    int msgServerPort;

    public string InterfaceStatus
    {
      get { return interfaceStatus; }
      set
      {
        interfaceStatus = value;
        this.OnPropertyChanged("InterfaceStatus");
      }
    }
    string interfaceStatus;

    public string StateConnectionStatus
    {
      get { return stateConnectionStatus; }
      set
      {
        stateConnectionStatus = value;
        this.OnPropertyChanged("StateConnectionStatus");
      }
    }
    string stateConnectionStatus;

    public string MessageStatus
    {
      get { return messageStatus; }
      set
      {
        messageStatus = value;
        this.OnPropertyChanged("MessageStatus");
      }
    }
    string messageStatus;

    /// <summary>
    /// MessagesProcessed++ runs the getter and then the setter, raising one change per increment.
    /// </summary>
    public int MessagesProcessed
    {
      get { return messagesProcessed; }
      set
      {
        messagesProcessed = value;
        this.OnPropertyChanged("MessagesProcessed");
      }
    }
    int messagesProcessed;

    /// <summary>
    /// Reassigning the same item still raises a change, since nothing compares values; editing the
    /// item's subitems raises nothing here.
    /// </summary>
    public ListViewItem MessageToAdd
    {
      get { return messageToAdd; }
      set
      {
        messageToAdd = value;
        this.OnPropertyChanged("MessageToAdd");
      }
    }
    ListViewItem messageToAdd;

  }
}
