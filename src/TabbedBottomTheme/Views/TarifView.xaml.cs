/*
 * Shows the priced products of one service. It fetches every product, keeps those of the service
 * that have a photo, points each at its first photo on the image host and binds the result to
 * Listtarif.
 */
using App.Data.Services;
using System.Collections.Generic;
using TabbedBottomTheme.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TabbedBottomTheme.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class TarifView : ContentView
	{
        public List<Produit> ListProduit { get; set; }
        public Service ServiceMod { get; set; }
        public ServiceProduit ServiceProduit { get; set; }

        public TarifView (Service Sr)
		{
			InitializeComponent ();
            // ServiceMod is set to a new empty Service rather than Sr; Sr is used only for its id.
            ServiceMod = new Service();
            ServiceProduit = new ServiceProduit();
            Loadproduits(Sr.ServiceId);
        }

        /// <summary>
        /// The constructor does not wait for this, so the list fills in when the fetch completes.
        /// </summary>
        public async void Loadproduits(int id)
        {
            var produits = await ServiceProduit.GetListProduit();
            ListProduit = new List<Produit>();
            foreach (var produit in produits)
            {
                // A product without a photo is skipped.
                if (produit.ServiceId == id && produit.PhotoProduits.Count > 0)
                {
                    var photo = produit.PhotoProduits[0];
                    produit.Photo = "http://media-host.example/Images/" + photo.PathPhoto;
              ListProduit.Add(produit);
                }
            }
            Listtarif.ItemsSource = ListProduit;
        }
        private void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
    }
}
