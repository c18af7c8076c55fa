using System.Linq;
using TabbedBottomTheme.Controls;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.Views;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class MapTests : HostTest
    {
        [Fact]
        public void The_places_tab_pins_every_service_at_its_position_centred_on_the_user()
        {
            var map = Assert.IsType<MapPage>(LogInToTabs(out _).Children[1]).MyMap;

            Eventually(() => map.CustomPins != null);
            // The backend field is spelled Longtitude; pins follow backend row order.
            Assert.Equal(Rows("Services1").Select(row => ((string)row["NameService"], (double)row["Latitude"], (double)row["Longtitude"])),
                map.Pins.Select(pin => (pin.Label, pin.Position.Latitude, pin.Position.Longitude)));
            // Each custom pin wraps the map pin at the same index.
            Assert.Equal(map.Pins, map.CustomPins.Select(custom => custom.Pin));
            // The map's custom pin list is the very list shared through App._CustomPins.
            Assert.Same(map.CustomPins, App._CustomPins);
            Assert.Equal((Latitude, Longitude), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
        }

        [Fact]
        public void MapView_Load_pins_every_service_with_its_place_address_and_region_on_the_map_shown()
        {
            StartApp();
            var view = new MapView(new Service());

            view.Load();

            // The map in the layout: the service's and the user's pins, then every service's.
            var map = Find<CustomMap>(view);
            var services = Rows("Services1");
            // Load fills the map asynchronously, so the test waits for the two leading pins plus
            // one per service row.
            Eventually(() => map.Pins.Count == 2 + services.Count);
            // Each service pin's address is its place, address and region joined by newlines.
            Assert.Equal(services.Select(row => row["Place"] + "\n" + row["Adress"] + "\n" + row["Region"]),
                map.Pins.Skip(2).Select(pin => pin.Address));
            Assert.Equal((Latitude, Longitude), (map.VisibleRegion.Center.Latitude, map.VisibleRegion.Center.Longitude));
        }
    }
}
