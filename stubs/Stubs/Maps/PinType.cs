// Stand-in for Xamarin.Forms.Maps.PinType (not served here).
namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        Place
    }
}
