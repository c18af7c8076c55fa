// Stand-in for Plugin.Geolocator.Abstractions.Position.
namespace Plugin.Geolocator.Abstractions
{
    /// <summary>
    /// The plugin's Position also carries altitude, accuracy, speed, heading and a timestamp; only
    /// the coordinates are kept here.
    /// </summary>
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
