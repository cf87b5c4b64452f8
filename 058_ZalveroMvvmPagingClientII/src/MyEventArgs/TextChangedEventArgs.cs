/*
 * Carries the current text of an edited text box to a text-changed handler.
 */
using System;

namespace Zalvero.Mvvm.Paging.ClientII.MyEventArgs
{
  public partial class TextChangedEventArgs : EventArgs
  {
    #region Private Data Members
    private string message;
    #endregion
    #region Public Properties
    public string Message
    {
      get
      {
        return message;
      }
      set
      {
        message = value;
      }
    }
    #endregion
  }
}
