/*
 * Carries a parsed call update message to event handlers, together with the raw text it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class CallEventArgs : MessageEventArgs
  {
    public CallEventArgs( UpdateCallMessage message, string rawMessage ) : base( rawMessage )
    {
      Message = message;
    }
    public UpdateCallMessage Message { get; internal set; }
  }
}
