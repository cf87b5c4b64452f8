using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    /// <summary>
    /// This interface can be implemented (in addition to IPollSnapshot) to indicate to Fusion
    /// that either Calls or Units as a group are expected to report AVL updates via heartbeat.
    /// This is most successful when implemented by a CAD adapter for a CAD that does not report AVL
    /// updates for calls and units individually, but instead has a synchronous mechanism for polling
    /// all of the AVL info as a group.
    /// </summary>
    public interface IRefresh
    {
        /// <summary>
        /// Returns void with no arguments, so the caller gets no result or completion signal from
        /// the refresh.
        /// </summary>
        void RefreshRequested();
    }
}
