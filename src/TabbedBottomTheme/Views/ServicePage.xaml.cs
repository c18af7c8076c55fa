/*
 * Lists the services of one category through a ServiceViewModel and, when a service is picked,
 * pushes a ProduitPage for it onto the navigation stack.
 */
using System.Collections.ObjectModel;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TabbedBottomTheme.Views
{
    
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ServicePage : ContentPage
	{
        public Categorie Categorie { get; set; }
		public ObservableCollection<Slide> Zoos { get; set; }
		public ServicePage ( Categorie C)
		{
			InitializeComponent ();
            Categorie = C;
            BindingContext = new ServiceViewModel(Categorie);
        }

        private async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection also raises this event with null, and returning here keeps a
            // page from opening with no service.
            if (e.SelectedItem == null)
                return;

            var service = e.SelectedItem as Models.Service;
            await Navigation.PushAsync(new ProduitPage(service));
        }
    }
}
