/*
 * Event arguments carrying a settable PollerConnectionStatus value to event handlers.
 */
using System;

namespace BELVANIX.CADfusion.API.Patterns
{
    public class PollerConnectionStatusEventArgs : EventArgs
    {
        public PollerConnectionStatus Status { get; set; }
    }
}
