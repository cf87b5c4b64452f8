/*
 * Base event arguments that hold the raw message text, while subclasses add the parsed message.
 */
using System;
using BELVANIX.CADfusion.API.Models;

namespace BELVANIX.CADfusion.API
{
  public abstract class MessageEventArgs : EventArgs
  {
    protected MessageEventArgs( string rawMessage )
    {
      RawMessage = rawMessage;
    }

    public string RawMessage { get; private set; }
  }
}
