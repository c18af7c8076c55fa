// The host's part of the start, as the phone would do it: starts the stub server and points the app at it,
// sets up the stand-in platform and GPS (a position in La Goulette) on a 360x640 screen, starts App and
// prints the page on screen.
using System;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Stubs;
using Stubs.Platform;

var server = StubServer.Start("http://127.0.0.1:0");
TabbedBottomTheme.App.BackendUrl = TabbedBottomTheme.App.PlacesUrl = StubServer.Address(server);
StandInPlatform.Init();
CrossGeolocator.Current.Position = new Position { Latitude = 36.8186, Longitude = 10.3053 };
TabbedBottomTheme.App.ScreenWidth = 360;
TabbedBottomTheme.App.ScreenHeight = 640;

var app = new TabbedBottomTheme.App();
StandInPlatform.Show(app.MainPage);
app.SendStart();
foreach (var line in Screen.Describe(Screen.Shown(app.MainPage)))
    Console.WriteLine(line);
server.StopAsync().Wait();
