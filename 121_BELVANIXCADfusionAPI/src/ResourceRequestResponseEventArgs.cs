/*
 * Carries a parsed response to a resource request to event handlers alongside the raw message text
 * it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class ResourceRequestResponseEventArgs : MessageEventArgs
  {
    public ResourceRequestResponseEventArgs( ResourceRequestResponseMessage message, string rawMessage )
      : base( rawMessage )
    {
      Message = message;
    }
    public ResourceRequestResponseMessage Message { get; internal set; }
  }
}
