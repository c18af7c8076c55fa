// Stand-in for Xamarin.Forms.Maps.MapType (not served here).
namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street
    }
}
