/*
 * Carries a parsed interop message to event handlers alongside the raw text it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class InteropEventArgs : MessageEventArgs
  {
    public InteropEventArgs( InteropMessage message, string rawMessage )
      : base( rawMessage )
    {
      Message = message;
    }
    public InteropMessage Message { get; internal set; }
  }
}
