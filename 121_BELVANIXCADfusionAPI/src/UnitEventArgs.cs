/*
 * Carries a parsed unit update message to event handlers alongside the raw text it came from.
 */
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public class UnitEventArgs : MessageEventArgs
  {
    public UnitEventArgs( UpdateUnitMessage message, string rawMessage ) : base( rawMessage )
    {
      Message = message;
    }
    public UpdateUnitMessage Message { get; internal set; }
  }
}
