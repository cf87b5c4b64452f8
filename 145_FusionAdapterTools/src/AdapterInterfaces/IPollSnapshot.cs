/*
 * Contract for asynchronously polling the current ActiveSnapshot from an implementer.
 */
using System.Threading.Tasks;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IPollSnapshot
    {
        Task<ActiveSnapshot> PollSnapshot();
    }
}
