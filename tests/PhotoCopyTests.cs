/*
 * Runs the photo copy tools against the stub places service and checks the rows they append to the
 * backend. Added returns only the rows after a count taken before the call, as service id, name
 * and link. Getrestaurant can be awaited; Getrestaurant2 and the upload button cannot, so those
 * tests wait for the rows to appear.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Data.Services;
using TabbedBottomTheme.Models;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    /// <summary>
    /// The tools that copy the place photos of the backend's services into the backend.
    /// </summary>
    public class PhotoCopyTests : HostTest
    {
        /// <summary>
        /// Rebuilds the exact link the tools store, with the given width and photo reference in the
        /// place-photo address.
        /// </summary>
        static string Link(int width, string reference) =>
            "https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + width + "&photoreference=" + reference + "&key=YOUR_GOOGLE_API_KEY";

        (int, string, string)[] Added(int before) => Rows("PhotoServices1").Skip(before)
            .Select(row => ((int)row["ServiceId"], (string)row["PhotoName"], (string)row["PathPhoto"])).ToArray();

        /// <summary>Chez Zouari takes the place id of Sakura Sushi, a place without photos.</summary>
        static async Task LinkAPlaceWithoutPhotos() =>
            Assert.True(await new ServiceService().PutService(3, new Service { ServiceId = 3, CategorieId = 1, NameService = "Chez Zouari", Place_id = "ChIJLac03BergesTn" }));

        [Fact]
        public async Task Getrestaurant_copies_the_photos_of_the_first_page_s_restaurants_that_the_backend_knows()
        {
            // Service 3 then adds no rows, which the exact expected lists below rely on.
            await LinkAPlaceWithoutPhotos();
            int before = Rows("PhotoServices1").Count;

            Assert.True(await new ServiceAPIPlaces().Getrestaurant());

            // Only service 1's two photos are added, at widths 1600 and 800.
            Assert.Equal(new[] { (1, "Le Lac Bleu", Link(1600, "Lac01BergesTn-ph1")), (1, "Le Lac Bleu", Link(800, "Lac01BergesTn-ph2")) }, Added(before));
            // GetServiceDetail maps a place id back to its backend service, here service 4.
            Assert.Equal(4, (await new ServiceAPIPlaces().GetServiceDetail("ChIJGou02CafeTn")).ServiceId);
        }

        [Fact]
        public void Getrestaurant2_copies_the_photos_of_the_second_page_s_restaurants()
        {
            int before = Rows("PhotoServices1").Count;

            new ServiceAPIPlaces().Getrestaurant2();

            // Getrestaurant2 returns nothing to await, so the test waits until service 2 has its
            // two new rows.
            Eventually(() => Added(before).Count(added => added.Item1 == 2) == 2);
            Assert.Equal(new[] { ("Bistro des Berges", Link(1600, "Lac05BergesTn-ph1")), ("Bistro des Berges", Link(800, "Lac05BergesTn-ph2")) },
                Added(before).Where(added => added.Item1 == 2).Select(added => (added.Item2, added.Item3)));
        }

        [Fact]
        public async Task The_upload_button_copies_the_photos_of_every_service_with_a_place_id()
        {
            await LinkAPlaceWithoutPhotos();
            int before = Rows("PhotoServices1").Count;
            var page = new TabbedBottomThemePage();

            ((Button)page.Content).SendClicked();

            // Seven rows: two each for services 1, 2 and 5 and one for service 4; GroupBy keeps
            // first-seen order, so the pairs also check insertion order.
            Eventually(() => Added(before).Length == 7);
            Assert.Equal(new[] { (1, 2), (2, 2), (4, 1), (5, 2) },
                Added(before).GroupBy(added => added.Item1).Select(service => (service.Key, service.Count())));
            Assert.Contains((4, "Café Le Vieux Port", Link(1600, "Gou02CafeTn-ph1")), Added(before));
        }
    }
}
