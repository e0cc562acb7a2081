/*
 * Longitude and latitude pair. The two-argument constructor takes longitude first, then latitude.
 */
namespace Shared
{
    public class Location
    {
        public double lon { get; set; }
        public double lat { get; set; }

        public Location() { }
        public Location(double lon, double lat)
        {
            this.lon = lon;
            this.lat = lat;
        }
    }
}
