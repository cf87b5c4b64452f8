/*
 * Carries either a non-incident message or a non-incident notification to handlers; each
 * constructor fills only its own property and leaves the other one null.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class NonIncidentEventArgs : MessageEventArgs
  {
    public NonIncidentEventArgs( NonIncidentMessage message, string rawMessage ) : base( rawMessage )
    {
      Message = message;
    }
    public NonIncidentEventArgs( NonIncidentNotificationMessage message, string rawMessage ) : base( rawMessage )
    {
      NotificationMessage = message;
    }
    public NonIncidentMessage Message { get; internal set; }
    public NonIncidentNotificationMessage NotificationMessage { get; internal set; }
  }
}
