/*
 * Lists the categories by name and, on a selection, pushes a ServicePage for the chosen Categorie.
 * The list starts empty and fills when the category fetch completes.
 */
using App.Data.Services;
using TabbedBottomTheme.Models;
using Xamarin.Forms;

namespace TabbedBottomTheme.Views
{
    /// <summary>
    /// Home tab: the categories; choosing one shows its services.
    /// </summary>
    public class DashboardPage : ContentPage
    {
        public ServiceCategorie ServiceCategorie { get; set; }
        public ListView ListCategorie { get; set; }

        public DashboardPage()
        {
            ServiceCategorie = new ServiceCategorie();
            ListCategorie = new ListView { ItemTemplate = new DataTemplate(typeof(TextCell)) };
            ListCategorie.ItemTemplate.SetBinding(TextCell.TextProperty, "NameCategorie");
            ListCategorie.ItemSelected += Handle_ItemSelected;
            Content = ListCategorie;
            // Not awaited: the list fills once the fetch completes.
            Loadcategories();
        }

        public async void Loadcategories()
        {
            ListCategorie.ItemsSource = await ServiceCategorie.GetListCategorie();
        }

        private async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The event also fires with null when the selection is cleared.
            if (e.SelectedItem == null)
                return;
            // The selection is never cleared, so picking the same category again after coming back
            // raises no event.
            await Navigation.PushAsync(new ServicePage((Categorie)e.SelectedItem));
        }
    }
}
