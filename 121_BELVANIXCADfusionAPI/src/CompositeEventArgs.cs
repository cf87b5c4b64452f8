/*
 * Hands event handlers a composite message and its composite response, plus the raw message text
 * both were built from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class CompositeEventArgs : MessageEventArgs
  {
    public CompositeEventArgs( CompositeMessage message, CompositeResponseMessage response, string rawMessage )
      : base( rawMessage )
    {
      Message = message;
      Response = response;
    }
    public CompositeMessage Message { get; internal set; }
    public CompositeResponseMessage Response { get; internal set; }
  }
}
