using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Stubs;
using Stubs.Platform;
using TabbedBottomTheme.Controls;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TabbedBottomTheme.Tests
{
    /// <summary>
    /// Each test gets a fresh stub server, the app pointed at it and the stand-in platform and GPS.
    /// The servers run until the end, for the loaders that a test leaves running.
    /// </summary>
    public abstract class HostTest
    {
        public const double Latitude = 36.8186, Longitude = 10.3053;
        public WebApplication Server { get; }

        protected HostTest()
        {
            StandInPlatform.Init();
            StandInPlatform.Current.RuntimePlatform = Device.Android;
            StandInPlatform.Current.Alerts.Clear();
            Server = StubServer.Start("http://127.0.0.1:0");
            App.BackendUrl = App.PlacesUrl = StubServer.Address(Server);
            CrossGeolocator.Current.Position = new Position { Latitude = Latitude, Longitude = Longitude };
            App.ScreenWidth = 360;
            App.ScreenHeight = 640;
        }

        protected static App StartApp()
        {
            var app = new App();
            StandInPlatform.Show(app.MainPage);
            app.SendStart();
            return app;
        }

        /// <summary>Waits for what an async void loader fills in.</summary>
        protected static void Eventually(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(25);
            Assert.True(condition());
        }

        protected static T Find<T>(Element element) where T : Element => Screen.Find<T>(element).First();

        protected JsonArray Rows(string collection) => StubServer.Rows(Server, collection);

        protected static void LogIn(App app, string email, string password)
        {
            var entries = Screen.Find<Entry>(app.MainPage).ToList();
            entries[0].Text = email;
            entries[1].Text = password;
            Find<Button>(app.MainPage).SendClicked();
        }

        /// <summary>Starts the app and logs in as a seeded client: the tabs.</summary>
        protected static BottomBarPage LogInToTabs(out NavigationPage navigation)
        {
            var app = StartApp();
            LogIn(app, "amel@goulette.tn", "amel2018");
            var shown = navigation = (NavigationPage)app.MainPage;
            Eventually(() => shown.CurrentPage is BottomBarPage);
            return (BottomBarPage)shown.CurrentPage;
        }

        /// <summary>Chooses an item of a list as a tap would.</summary>
        protected static void Choose(ListView list, Func<object, bool> item)
        {
            Eventually(() => list.ItemsSource != null && list.ItemsSource.Cast<object>().Any(item));
            list.SelectedItem = list.ItemsSource.Cast<object>().First(item);
        }
    }
}
