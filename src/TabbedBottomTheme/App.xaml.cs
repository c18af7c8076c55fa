using System.Collections.Generic;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using TabbedBottomTheme.Controls;
using TabbedBottomTheme.Views;
using Xamarin.Forms;

namespace TabbedBottomTheme
{
    public partial class App : Application
    {
        public Position Pos { get; set; }
        public static double ScreenHeight;
        public static double ScreenWidth;
        public static int Idcategorie;
        public static int Idservice;
        public static int Idproduit;
        public static int tailleslide;
        /// <summary>
        /// Static and shared by every page; stays null until some page assigns a list.
        /// </summary>
        public static List<CustomPin> _CustomPins;
        public static double  lati;
        public static double longt;
        /// <summary>
        /// Hosts of the backend and of the Places web API; every URL the app requests starts with them.
        /// </summary>
        public static string BackendUrl = "http://backend.example";
        public static string PlacesUrl = "https://maps.googleapis.com";

        public App()
        {
            // Must run before MainPage is set.
            this.InitializeComponent();
            // Bar colours set here apply to every page pushed onto this navigation stack, starting
            // with the login page.
            MainPage = new NavigationPage(new LoginPage())
            {
               BarBackgroundColor = Color.FromHex("#02969E"),
                BarTextColor= Color.White

        };
        }

        protected override async void OnStart()
        {
            // The user's position, read by the maps.
            Pos = await CrossGeolocator.Current.GetPositionAsync();
            lati = Pos.Latitude;
            longt = Pos.Longitude;
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
