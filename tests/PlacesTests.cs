/*
 * Checks the nearby-place searches against the stub places service and the lists that show their
 * results. Shown waits for a page's Testlist to be filled and reads its place ids in display
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TabbedBottomTheme.Testplaces;
using TabbedBottomTheme.Views;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class PlacesTests : HostTest
    {
        /// <summary>
        /// Place ids in the order the search returned them.
        /// </summary>
        static IEnumerable<string> Ids(GettingStarted places) => places.Results.Select(result => result.PlaceId);

        static List<string> Shown(ContentPage page)
        {
            var list = page.FindByName<ListView>("Testlist");
            Eventually(() => list.ItemsSource != null);
            return list.ItemsSource.Cast<Result>().Select(result => result.PlaceId).ToList();
        }

        [Fact]
        public async Task The_search_tab_lists_the_nearby_places_once_each()
        {
            var page = Assert.IsType<MyPage>(LogInToTabs(out _).Children[2]);

            // The tab must show exactly what the nearby search returns, in order, so a place
            // listed twice would fail.
            Assert.Equal(Ids(await new Apiplaces().GetPlacesAsync()), Shown(page));
        }

        [Fact]
        public void PlacesAPIPage_lists_the_places_of_its_query()
        {
            // placesAPI is set in the initializer, before Getlist reads it.
            var page = new PlacesAPIPage { placesAPI = new PlacesAPI() };

            page.Getlist();

            Assert.Equal(new[] { "ChIJGou01RestoTn", "ChIJGou04BarTn", "ChIJGou05ParkTn" }, Shown(page));
        }

        [Fact]
        public async Task Each_search_returns_only_places_of_its_type_and_keyword_within_its_radius()
        {
            // Each search class returns only the place of its own type.
            Assert.Equal(new[] { "ChIJGou02CafeTn" }, Ids(await new CafeAPI().GetPlacesAsync()));
            Assert.Equal(new[] { "ChIJGou03HotelTn" }, Ids(await new HotelAPI().GetPlacesAsync()));
            Assert.Equal(new[] { "ChIJGou04BarTn" }, Ids(await new BarAPI().GetPlacesAsync()));
            Assert.Equal(new[] { "ChIJGou05ParkTn" }, Ids(await new ParkingAPI().GetPlacesAsync()));
            Assert.Equal(new[] { "ChIJLac01BergesTn", "ChIJLac02BergesTn", "ChIJLac03BergesTn", "ChIJLac04BergesTn" },
                Ids(await new RestaurantAPI().GetPlacesAsync()));
        }

        [Fact]
        public async Task The_restaurant_search_s_next_page_follows_its_own_first_request()
        {
            // GetPlacesAsync1 makes the first request itself and then follows its next-page token,
            // so only the second page's places come back.
            Assert.Equal(new[] { "ChIJLac05BergesTn", "ChIJLac06BergesTn" }, Ids(await new RestaurantAPI().GetPlacesAsync1()));

            // An unknown token yields an INVALID_REQUEST status with no results instead of an
            // exception.
            var unknown = await new RestaurantAPI2().GetPlacesAsync1(App.PlacesUrl + "/maps/api/place/nearbysearch/json?pagetoken=unknown");
            Assert.Equal("INVALID_REQUEST", unknown.Status);
            Assert.Empty(unknown.Results);
        }
    }
}
