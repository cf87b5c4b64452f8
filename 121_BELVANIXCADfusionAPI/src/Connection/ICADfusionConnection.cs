/*
 * An outbound, disposable connection that exposes its CADfusion client and takes ConnectionState
 * updates from callers.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using System;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ICADfusionConnection : IOutboundConnection, ICanLogMessage, IDisposable
    {
        ICADfusionClient CADfusionClient { get; }
        void UpdateConnectionStatus(ConnectionState newStatus);
    }
}
