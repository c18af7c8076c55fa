// Stand-in for Xamarin.Forms.Maps.Distance (not served here).
namespace Xamarin.Forms.Maps
{
    public struct Distance
    {
        public double Meters { get; private set; }

        public static Distance FromMiles(double miles)
        {
            return new Distance { Meters = miles * 1609.344 };
        }
    }
}
