/*
 * Describes one image: its content as a string, an identifier, an optional capture time, a
 * primary-view flag, two descriptions, coordinates and a deletion-request flag.
 */
using System;

namespace QuaveVik.IQ.Common.Mapping.Structures
{
    public class IQImage
    {
        public string ImageAsString { get; set; }
        public bool ImageDeletionRequest { get; set; }
        public string IQImageIdentifier { get; set; }
        public DateTimeOffset? ImageTakenTimeStamp { get; set; }
        public bool IsPrimaryView { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public GeoCoordinates GeoCoordinates { get; set; }

        public IQImage()
        {
            // Built here so GeoCoordinates is never null on a new image; its lat and lon start at
            // 0.00.
            GeoCoordinates = new GeoCoordinates();
            ImageDeletionRequest = false;
        }
    }
}
