// Stand-in for the device GPS of Plugin.Geolocator: the host sets Position, GetPositionAsync answers it.
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public class Geolocator
    {
        public Position Position { get; set; } = new Position();

        public Task<Position> GetPositionAsync()
        {
            return Task.FromResult(Position);
        }
    }
}
