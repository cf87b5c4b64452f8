/*
 * Carries a parsed end-event message to event handlers alongside the raw text it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class EndEventArgs : MessageEventArgs
  {
    public EndEventArgs( EndEventMessage message, string rawMessage )
      : base( rawMessage )
    {
      Message = message;
    }
    public EndEventMessage Message { get; internal set; }
  }
}
