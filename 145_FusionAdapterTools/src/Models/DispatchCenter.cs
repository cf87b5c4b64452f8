/*
 * Plain data holder for a dispatch center's name, time zone and description.
 */
namespace FusionAdapterTools.Models
{
    public class DispatchCenter
    {
        public string Name { get; set; }
        public string TimeZone { get; set; }
        public string Description { get; set; }
    }
}
