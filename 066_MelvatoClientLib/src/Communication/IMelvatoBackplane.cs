namespace Melvato.Client.Lib.Communication
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends wrapped requests to connections and groups (see MelvatoBackplane).
    /// </summary>
    public interface IMelvatoBackplane
    {
        Task InvokeWrappedAsync(string connectionId, string method, params object[] arguments);
        Task InvokeGroupWrappedAsync(string groupId, string method, params object[] arguments);
        Task SendMessageToAllCustomerInterfacesInCustomerAgency(Guid customerAgencyId, string methodName, params object[] arguments);
        Task SendMessageToConnectionId(Guid connectionId, string methodName, params object[] arguments);
        Task DisconnectClientAsync(Guid connectionId);
    }
}
