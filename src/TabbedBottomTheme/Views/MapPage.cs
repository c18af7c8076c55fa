/*
 * Shows a street map centred on App.lati and App.longt with a one-mile radius, then adds one pin
 * per service once the service fetch completes. Each pin is paired with its service in a CustomPin
 * whose Id is the service id as text. The finished list goes both to the map's CustomPins and to
 * App._CustomPins.
 */
using App.Data.Services;
using System.Collections.Generic;
using TabbedBottomTheme.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace TabbedBottomTheme.Views
{
    /// <summary>
    /// Places tab: one pin per backend service, centred on the user.
    /// </summary>
    public class MapPage : ContentPage
    {
        public ServiceService ServiceService { get; set; }
        public CustomMap2 MyMap { get; set; }

        public MapPage()
        {
            ServiceService = new ServiceService();
            MyMap = new CustomMap2
            {
                MapType = MapType.Street,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The position is read once, at construction, so later changes to App.lati or
            // App.longt do not move the map.
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(App.lati, App.longt), Distance.FromMiles(1)));
            Content = MyMap;
            // Not awaited: the pins come once the fetch completes.
            LoadPins();
        }

        public async void LoadPins()
        {
            var CustomPins = new List<CustomPin>();
            foreach (var service in await ServiceService.GetListService())
            {
                var pin = new Pin
                {
                    Type = PinType.Place,
                    Position = new Position(service.Latitude, service.Longtitude),
                    Label = service.NameService,
                    Address = service.Adress
                };
                CustomPins.Add(new CustomPin { Pin = pin, Service = service, Id = service.ServiceId.ToString() });
                // Pins appear on the map while the loop runs, but CustomPins is assigned only
                // after the last one.
                MyMap.Pins.Add(pin);
            }
            MyMap.CustomPins = CustomPins;
            App._CustomPins = CustomPins;
        }
    }
}
