/*
 * Contract for asynchronously handing a single Log entry to an implementer.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging.Data;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface ILogInformation
    {
        Task LogInformation(Log log);
    }
}
