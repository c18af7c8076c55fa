using System;
using System.Linq;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Stubs;
using Stubs.Platform;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TabbedBottomTheme.Tests
{
    /// <summary>
    /// Each test gets a fresh stub server, the app pointed at it and the stand-in platform and GPS.
    /// </summary>
    public abstract class HostTest : IDisposable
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

        protected static T Shown<T>(App app) where T : Page => Assert.IsType<T>(Screen.Shown(app.MainPage));

        protected static T Find<T>(Element element) where T : Element => Screen.Find<T>(element).First();

        protected static void LogIn(App app, string email, string password)
        {
            var entries = Screen.Find<Entry>(app.MainPage).ToList();
            entries[0].Text = email;
            entries[1].Text = password;
            Find<Button>(app.MainPage).SendClicked();
        }

        public void Dispose() => Server.StopAsync().Wait();
    }
}
