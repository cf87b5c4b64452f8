using BELVANIX.REST;
using BELVANIX.REST.Utility;
using System;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface IOutboundConnection : ICanLogMessage
    {
        /// <summary>
        /// Event raised when the connection is opened and ready
        /// </summary>
        event EventHandler OnConnected;

        /// <summary>
        /// Event raised when the connection is closed
        /// </summary>
        event EventHandler OnDisconnected;

        /// <summary>
        /// Paired with the settable NeedRefresh flag. The event argument carries a bool.
        /// </summary>
        event EventHandler<EventArgs<bool>> NeedRefreshChanged;

        event EventHandler<EventArgs<bool>> RefreshingChanged;

        /// <summary>
        /// Indicates if the connection is open
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Settable from outside, unlike Connected, which the connection reports itself.
        /// </summary>
        bool Refreshing { get; set; }

        bool NeedRefresh { get; set; }
    }
}
