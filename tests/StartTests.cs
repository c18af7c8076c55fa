using Stubs.Platform;
using TabbedBottomTheme.Views;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class StartTests : HostTest
    {
        [Fact]
        public void App_shows_the_login_page_in_the_bar_colour_and_reads_the_position_at_start()
        {
            var app = StartApp();

            var navigation = Assert.IsType<NavigationPage>(app.MainPage);
            Assert.IsType<LoginPage>(navigation.CurrentPage);
            Assert.Equal(Color.FromHex("#02969E"), navigation.BarBackgroundColor);
            Assert.Equal(Latitude, App.lati);
            Assert.Equal(Longitude, App.longt);
        }
    }
}
