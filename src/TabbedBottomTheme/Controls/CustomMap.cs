/*
 * A map that carries a list of route positions, created empty so callers can add to it at once.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls
{
    public class CustomMap : Map
    {
        public List<Position> RouteCoordinates { get; set; }
        public CustomMap()
        {
            RouteCoordinates = new List<Position>();
        }
    }

}
