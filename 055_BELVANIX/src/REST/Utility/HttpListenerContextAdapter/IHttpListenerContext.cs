/*
 * Interface view of an HTTP listener context: request, response and user principal.
 */
using System.Security.Principal;

namespace BELVANIX.REST.Utility.HttpListenerContextAdapter
{
    public interface IHttpListenerContext
    {
        IHttpListenerRequest Request { get; }
        IHttpListenerResponse Response { get; }
        IPrincipal User { get; }
    }
}
