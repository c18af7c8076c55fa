// Stand-in for Xamarin.Forms.Maps.MapSpan (not served here): a centre and a radius.
namespace Xamarin.Forms.Maps
{
    public class MapSpan
    {
        public Position Center { get; private set; }
        public Distance Radius { get; private set; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan { Center = center, Radius = radius };
        }
    }
}
