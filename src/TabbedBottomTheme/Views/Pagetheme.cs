/*
 * Plain bindable record for one carousel page: a view to show, a title, two arrow strings, three
 * colour hex strings and a height as text.
 */
using Xamarin.Forms;

namespace TabbedBottomTheme.Views
{
    public class Pagetheme
    {
        public ContentView Myview { get; set; }
        public string Name { get; set; }
        public string fleche1 { get; set; }
        public string fleche2 { get; set; }
        public string color1 { get; set; }
        public string color2 { get; set; }
        public string color3 { get; set; }

        public string heightcolor { get; set; }

    }
}
