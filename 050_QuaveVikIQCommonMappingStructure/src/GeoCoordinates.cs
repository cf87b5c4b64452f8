/*
 * Holds a lat/lon pair of doubles; the constructor starts both at 0.00.
 */
namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class GeoCoordinates
    {
        public double lat { get; set; }
        public double lon { get; set; }

        public GeoCoordinates()
        {
            this.lat = 0.00;
            this.lon = 0.00;
        }
    }
}
