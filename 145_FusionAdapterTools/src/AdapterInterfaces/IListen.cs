/*
 * Contract for a component that can be started and stopped.
 */
namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IListen
    {
        void Stop();

        void Start();
    }
}
