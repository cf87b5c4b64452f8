/*
 * Holds supported-agency data as a bindable model whose setters store a value and then raise
 * PropertyChanged by property name. Agencies is a Windows Forms ListView created along with the
 * model, and the three strings start as null.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
  public class SupportedAgenciesModel
  :
    INTERFACES.ISupportedAgenciesModel,
    INotifyPropertyChanged
  {
    #region INotifyPropertyChanged Data Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(
                            string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this,
           new PropertyChangedEventArgs(propertyName));
    }

    #endregion


    /// <summary>
    /// Replacing the ListView raises a change but does not dispose the old control. Adding items to
    /// the current ListView raises nothing from this class.
    /// </summary>
    public ListView Agencies
    {
      get { return agencies; }
      set
      {
        agencies = value;
        this.OnPropertyChanged("Agencies");
      }
    }
    ListView agencies = new ListView();

    public string MessageServerID
    {
      get { return messageServerID; }
      set
      {
        messageServerID = value;
        this.OnPropertyChanged("MessageServerID");
      }
    }
    string messageServerID;

    public string ModuleID
    {
      get { return moduleID; }
      set
      {
        moduleID = value;
        this.OnPropertyChanged("ModuleID");
      }
    }
    string moduleID;

    public string UseSystem
    {
      get { return useSystem; }
      set
      {
        useSystem = value;
        this.OnPropertyChanged("UseSystem");
      }
    }
    string useSystem;

  }
}
