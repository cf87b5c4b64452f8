// Stand-in for MorseL.Scaleout (MorseL websocket RPC library): the backplane contract that
// Melvato.Client.Lib's MelvatoBackplane sends through; the hub (server) side implements it.
using System.Threading.Tasks;

namespace MorseL.Scaleout
{
    public interface IBackplane
    {
        Task InvokeAsync(string connectionId, string methodName, params object[] arguments);
        Task InvokeGroupAsync(string group, string methodName, params object[] arguments);
        Task DisconnectClientAsync(string connectionId);
    }
}
