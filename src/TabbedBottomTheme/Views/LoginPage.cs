/*
 * Asks for an e-mail and a password. When both are filled in, it fetches the clients and opens a
 * BottomBarPage if any client has exactly that pair. Empty fields, or a pair that matches no
 * client, raise an alert and leave the user on the page.
 */
using App.Data.Services;
using System;
using System.Linq;
using TabbedBottomTheme.Controls;
using Xamarin.Forms;

namespace TabbedBottomTheme.Views
{
    /// <summary>
    /// First page: the e-mail and password must be those of one of the backend's clients.
    /// </summary>
    public class LoginPage : ContentPage
    {
        public ServiceClient ServiceClient { get; set; }
        public Entry Email { get; set; }
        public Entry Password { get; set; }

        public LoginPage()
        {
            Title = "Connexion";
            ServiceClient = new ServiceClient();
            Email = new Entry { Placeholder = "E-mail", Keyboard = Keyboard.Email };
            Password = new Entry { Placeholder = "Mot de passe", IsPassword = true };
            Button login = new Button { Text = "Se connecter", TextColor = Color.White, BackgroundColor = Color.FromHex("#02969E") };
            login.Clicked += Handle_Clicked;

            Content = new StackLayout
            {
                Padding = 20,
                VerticalOptions = LayoutOptions.Center,
                Children = { new Label { Text = "La Goulette", TextColor = Color.FromHex("#02969E"), FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center }, Email, Password, login }
            };
        }

        private async void Handle_Clicked(object sender, EventArgs e)
        {
            // Checked before any request is made; a field holding only spaces still counts as
            // filled.
            if (string.IsNullOrEmpty(Email.Text) || string.IsNullOrEmpty(Password.Text))
            {
                await DisplayAlert("Connexion", "Saisissez votre e-mail et votre mot de passe", "OK");
                return;
            }
            // The match is searched here, over every client that GetListService returns.
            var clients = await ServiceClient.GetListService();
            // Both comparisons are ordinal and case-sensitive, so an e-mail typed with other
            // capitals fails.
            if (clients.Any(c => c.Email == Email.Text && c.Password == Password.Text))
                await Navigation.PushAsync(new BottomBarPage());
            else
                await DisplayAlert("Connexion", "E-mail ou mot de passe incorrect", "OK");
        }
    }
}
