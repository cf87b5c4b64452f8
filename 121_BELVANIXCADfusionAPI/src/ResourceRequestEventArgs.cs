/*
 * Carries a parsed resource request message to event handlers alongside the raw text it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class ResourceRequestEventArgs : MessageEventArgs
  {
    public ResourceRequestEventArgs( ResourceRequestMessage message, string rawMessage )
      : base( rawMessage )
    {
      Message = message;
    }
    public ResourceRequestMessage Message { get; internal set; }
  }
}
