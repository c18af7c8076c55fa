/*
 * Drives the logged-in app through the home tab: the category list, the services of a chosen
 * category, and service 1's page with its photo carousel and three detail panels. Loaders fill
 * pages and push new ones asynchronously, so each step waits with Eventually before it reads or
 * casts the current page. Expected values come from the stub's rows, and photo paths are expected
 * with the media prefix in front.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Data.Services;
using Stubs.Platform;
using TabbedBottomTheme.Controls;
using TabbedBottomTheme.Controls.Test;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.Views;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class HomeTests : HostTest
    {
        /// <summary>
        /// Expected photo values are this prefix plus the row's stored PathPhoto, so a change in
        /// how the app joins them breaks every photo assertion.
        /// </summary>
        const string Media = "http://media-host.example/Images/";

        /// <summary>
        /// Selecting a category in the first tab's list pushes a service page; the cast is only
        /// done after the wait has seen that page type.
        /// </summary>
        static ServicePage ChooseCategorie(BottomBarPage tabs, NavigationPage navigation, string name)
        {
            Choose(Find<ListView>(tabs.Children[0]), item => ((Categorie)item).NameCategorie == name);
            Eventually(() => navigation.CurrentPage is ServicePage);
            return (ServicePage)navigation.CurrentPage;
        }

        /// <summary>
        /// Service 1 under "Restaurants" is the service whose photos, products and map pin the
        /// tests below check.
        /// </summary>
        ProduitPage ChooseLeLacBleu()
        {
            var tabs = LogInToTabs(out var navigation);
            Choose(Find<ListView>(ChooseCategorie(tabs, navigation, "Restaurants")), item => ((Service)item).ServiceId == 1);
            Eventually(() => navigation.CurrentPage is ProduitPage);
            return (ProduitPage)navigation.CurrentPage;
        }

        [Fact]
        public void Home_lists_the_categories_and_choosing_one_lists_only_its_services()
        {
            var tabs = LogInToTabs(out var navigation);
            var categories = Find<ListView>(tabs.Children[0]);
            Eventually(() => categories.ItemsSource != null);
            Assert.Equal(Rows("Categories1").Select(row => (string)row["NameCategorie"]),
                categories.ItemsSource.Cast<Categorie>().Select(categorie => categorie.NameCategorie));

            var services = Find<ListView>(ChooseCategorie(tabs, navigation, "Restaurants")).ItemsSource.Cast<Service>();

            // Category id 1 is the one chosen by name above; the expected names keep backend row
            // order.
            var expected = Rows("Services1").Where(row => (int)row["CategorieId"] == 1).Select(row => (string)row["NameService"]).ToList();
            // Count enumerates the source again on each try, so items the loader adds after the
            // page appears are still seen.
            Eventually(() => services.Count() == expected.Count);
            Assert.Equal(expected, services.Select(service => service.NameService));
        }

        [Fact]
        public async Task Choosing_a_service_shows_its_photos_and_the_description_price_list_and_map_panels()
        {
            // The product is posted before navigation so the price list's loader receives it; it
            // has no photo row, which the filter below relies on.
            Assert.True(await new ServiceProduit().PostProduit(new Produit { ServiceId = 1, NameProduit = "Citronnade", Prix = 3 }));
            var produitPage = ChooseLeLacBleu();

            var photos = produitPage.FindByName<CarouselView>("CarouselZoos");
            Eventually(() => photos.ItemsSource != null);
            Assert.Equal(Rows("PhotoServices1").Where(row => (int)row["ServiceId"] == 1).Select(row => Media + row["PathPhoto"]),
                photos.ItemsSource.Cast<PhotoService>().Select(photo => photo.PathPhoto));

            // With the Android platform set by the base constructor, the detail stack holds
            // exactly one carousel of panels.
            var carousel = Assert.IsType<CarouselView>(Assert.Single(produitPage.FindByName<StackLayout>("DetailStack").Children));
            var panels = carousel.ItemsSource.Cast<Pagetheme>().ToList();
            Assert.Equal(new[] { "First", "Second", "Third" }, panels.Select(panel => panel.Name));
            Assert.IsType<DescriptionView>(panels[0].Myview);
            // The second panel uses the same colour as the navigation bar checked at start.
            Assert.Equal("#02969E", panels[1].color2);

            var tarif = Assert.IsType<TarifView>(panels[1].Myview);
            Eventually(() => tarif.ListProduit != null);
            // A product without a photo is left out.
            var produits = Rows("Produits1").Where(row => (int)row["ServiceId"] == 1 && (string)row["NameProduit"] != "Citronnade").ToList();
            Assert.Equal(produits.Select(row => (string)row["NameProduit"]), tarif.ListProduit.Select(produit => produit.NameProduit));
            // Each product's Photo is the first photo row of that product, with the media prefix
            // added.
            Assert.Equal(produits.Select(row => Media + Rows("PhotoProduits1").First(photo => (int)photo["ProduitId"] == (int)row["ProduitId"])["PathPhoto"]),
                tarif.ListProduit.Select(produit => produit.Photo));

            var map = Find<CustomMap>(Assert.IsType<MapView>(panels[2].Myview));
            Assert.Equal(new[] { ("Le Lac Bleu", 36.8345, 10.2331), ("Votre position", Latitude, Longitude) },
                map.Pins.Select(pin => (pin.Label, pin.Position.Latitude, pin.Position.Longitude)));
            // The route passes through the pins' positions in the same order.
            Assert.Equal(map.Pins.Select(pin => pin.Position), map.RouteCoordinates);
        }
    
        [Fact]
        public void On_iOS_the_service_page_slides_between_description_price_list_and_map()
        {
            // This must be set before the app starts so the service page picks its iOS layout;
            // each constructor sets Android again for the other tests.
            StandInPlatform.Current.RuntimePlatform = Device.iOS;

            var detail = ChooseLeLacBleu().FindByName<StackLayout>("DetailStack");

            var slider = Assert.IsType<SliderView>(Assert.Single(detail.Children));
            // The slider holds the same three views as the carousel panels, in the same order.
            Assert.Equal(new[] { typeof(DescriptionView), typeof(TarifView), typeof(MapView) }, slider.Children.Select(view => view.GetType()));
        }
    }
}
