/*
 * Pairs a map pin with an id, a link and a service record, and gives a map a list of such pins.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace TabbedBottomTheme.Controls
{
    public class CustomPin
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public Pin Pin { get; set; }
        public Models.Service Service { get; set; }
    }
    public class CustomMap2 : Map
    {
        public List<CustomPin> CustomPins { get; set; }
    }
}
