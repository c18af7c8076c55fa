// Stand-in for Plugin.Geolocator (the device GPS): Current answers the position its host gave it.
namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static Geolocator Current { get; } = new Geolocator();
    }
}
