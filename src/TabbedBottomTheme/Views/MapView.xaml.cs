/*
 * Builds a map view for one service. Loadall creates a custom map centred on the service's
 * coordinates with a one-mile radius. It pins both the service and the point App.lati/App.longt,
 * and stores both points in RouteCoordinates. It stacks a heading above the map in a layout sized
 * to the screen width and 60% of its height, then creates the ServiceService. Load relies on that
 * state: it awaits the full service list, pins every entry on the same map, and recentres on
 * App.lati/App.longt.
 */
using System;
using System.Net.Http;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using App.Data.Services;
using Xamarin.Forms.Xaml;


namespace TabbedBottomTheme.Views
{
    public partial class MapView : ContentView
    {
        public ServiceService ServiceService { get; set; }
        public Map MyMap { get; set; }

        public Service _Serv { get; set; }
        public MapView(Service Service)
        {
            InitializeComponent();
            _Serv = Service;
            // Loadall assigns both MyMap and ServiceService, which Load reads, so it has to run
            // here before Load can be used.
            Loadall();
        }

        public void Loadall()
        {


            // This local hides the MyMap property until it is assigned to this.MyMap further down.
            var MyMap = new CustomMap
            {
                MapType = MapType.Street,

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // The route holds two points, added in this order: the service first, then the
            // App.lati/App.longt position.
            MyMap.RouteCoordinates.Add(new Position(_Serv.Latitude, _Serv.Longtitude));
            MyMap.RouteCoordinates.Add(new Position(App.lati, App.longt));



            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(_Serv.Latitude, _Serv.Longtitude), Distance.FromMiles(1)));

            MyMap.Pins.Add(new Pin
            {
                Type = PinType.Place,
                Position = new Position(_Serv.Latitude, _Serv.Longtitude),
                Label = _Serv.NameService,
                Address =_Serv.Adress
            });
            MyMap.Pins.Add(new Pin
            {
                Type = PinType.Place,
                Position = new Position(App.lati, App.longt),
                Label = "Votre position",
                Address ="Votre position"
            });
            this.MyMap = MyMap;

            Label lblhead = new Label()
            {
                Text = "Map",
                TextColor = Color.FromHex("#02969E"),
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            } ;
            Button button = new Button()
            {
                Text = "MapView a navigation on top",
                TextColor = Color.White,
                BackgroundColor = Color.Blue
             
            };

            // Keeps 60% of the screen height, for example 800 - 800 × 0.4 = 480.
            var height = App.ScreenHeight - (App.ScreenHeight * 0.4);

            StackLayout stack = new StackLayout
            {
                Children = { lblhead, MyMap },
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.ScreenWidth,
                HeightRequest = height,

            };




            Content = stack;
            ServiceService = new ServiceService();




        }



        public async void Load()
        {
            var listLocations = await ServiceService.GetListService();


            foreach (Service l in listLocations)
            {
                var position = new Position(l.Latitude, l.Longtitude);
                // Each pin's address joins Place, Adress and Region on separate lines.
                var pin = new Pin
                {
                    Type = PinType.Place,
                    Position = position,
                    Label = l.NameService,
                    Address = l.Place + "\n" + l.Adress + "\n" + l.Region
                };
                MyMap.Pins.Add(pin);
            }




            // Recentres on App.lati/App.longt, while Loadall centred on the service itself.
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(App.lati, App.longt), Distance.FromMiles(1)));


        }



    }
}
