/*
 * Runs the data services against the stub backend that each test starts. One product is posted,
 * listed, changed and deleted, and each list call is checked against the size of its own backend
 * collection. A backend error on a list call must come back as an exception. Rows reads the stub
 * server's stored collection directly, so the asserts check what actually reached the backend.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using App.Data.Services;
using TabbedBottomTheme.Models;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class DataServiceTests : HostTest
    {
        [Fact]
        public async Task A_record_is_posted_listed_changed_and_deleted_on_the_backend()
        {
            var service = new ServiceProduit();

            Assert.True(await service.PostProduit(new Produit { ServiceId = 3, NameProduit = "Ojja aux merguez", Prix = 18 }));
            // The backend assigns the new id, so the product is found again by its name; Single
            // also fails if that name was already seeded.
            var posted = (await service.GetListProduit()).Single(produit => produit.NameProduit == "Ojja aux merguez");
            Assert.True(await service.PutProduit(posted.ProduitId, new Produit { ServiceId = 3, NameProduit = "Ojja aux crevettes", Prix = 22 }));
            var changed = Rows("Produits1").Single(row => (int)row["ProduitId"] == posted.ProduitId);
            // Prix is stored as a JSON number and read back as a double, so the 22 sent compares
            // as 22.0.
            Assert.Equal(("Ojja aux crevettes", 22.0), ((string)changed["NameProduit"], (double)changed["Prix"]));
            Assert.True(await service.DeleteProduit(posted.ProduitId));
            Assert.DoesNotContain(Rows("Produits1"), row => (int)row["ProduitId"] == posted.ProduitId);

            // Once the row is gone, a put or delete of the same id answers false instead of
            // throwing.
            Assert.False(await service.PutProduit(posted.ProduitId, posted));
            Assert.False(await service.DeleteProduit(posted.ProduitId));
        }

        [Fact]
        public async Task Every_data_service_lists_its_own_backend_collection()
        {
            Assert.Equal(Rows("Categories1").Count, (await new ServiceCategorie().GetListCategorie()).Count);
            Assert.Equal(Rows("Clients1").Count, (await new ServiceClient().GetListService()).Count);
            Assert.Equal(Rows("PhotoCategories1").Count, (await new ServicePhotoCategorie().GetListPhotoCategorie()).Count);
            Assert.Equal(Rows("PhotoProduits1").Count, (await new ServicePhotoProduit().GetListPhotoProduit()).Count);
            Assert.Equal(Rows("PhotoServices1").Count, (await new ServicePhotoService().GetListPhotoService()).Count);
            Assert.Equal(Rows("Reservations1").Count, (await new ServiceReservation().GetListReservation()).Count);
            Assert.Equal(Rows("Services1").Count, (await new ServiceService().GetListService()).Count);
            // Slide photos are compared by path and in backend order, not only by count.
            Assert.Equal(Rows("SlidePhotoes1").Select(row => (string)row["PathPhoto"]),
                (await new ServiceSlidephoto().GetListphoto()).Select(photo => photo.PathPhoto));
        }

        [Fact]
        public async Task A_list_that_the_backend_answers_with_an_error_throws()
        {
            // From here on every request of this test goes to a path the stub answers with an
            // error; the next test's constructor resets the address.
            App.BackendUrl += "/unknown";

            await Assert.ThrowsAsync<HttpRequestException>(() => new ServiceCategorie().GetListCategorie());
        }
    }
}
