/*
 * Shows one Service by loading the XAML layout and then making that service the binding context.
 */
using Xamarin.Forms;
using TabbedBottomTheme.Models;
using Xamarin.Forms.Xaml;

using TabbedBottomTheme.Controls;


namespace TabbedBottomTheme.Views
{
    public partial class DescriptionView : ContentView
    {

        public DescriptionView(Service Service)
        {
            InitializeComponent();

            BindingContext = Service;

        }
    }
}
