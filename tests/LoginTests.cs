/*
 * Checks login. A seeded client's credentials reach the three-tab page. An empty password or a
 * wrong one shows an alert and leaves the login page in place.
 */
using System.Linq;
using Stubs.Platform;
using TabbedBottomTheme.Controls;
using TabbedBottomTheme.Views;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class LoginTests : HostTest
    {
        [Fact]
        public void A_client_s_email_and_password_push_the_three_tabs_that_keep_the_back_button()
        {
            var tabs = LogInToTabs(out _);

            Assert.Equal(new[] { "Home", "Places", "Search" }, tabs.Children.Select(page => page.Title));
            Assert.IsType<DashboardPage>(tabs.Children[0]);
            Assert.IsType<MapPage>(tabs.Children[1]);
            Assert.IsType<MyPage>(tabs.Children[2]);
            // Each tab page carries the same tab colour.
            Assert.All(tabs.Children, page => Assert.Equal(Color.FromHex("#b4ccdb"), page.GetTabColor()));
            // True means the tab page handled the back press itself.
            Assert.True(tabs.SendBackButtonPressed());
        }

        [Theory]
        [InlineData("amel@goulette.tn", "")]
        [InlineData("amel@goulette.tn", "karim2018")]
        public void An_empty_field_or_a_wrong_password_gives_an_alert_and_stays(string email, string password)
        {
            var app = StartApp();

            LogIn(app, email, password);

            // Alerts is cleared in each constructor, so a count of one means this failed login
            // raised exactly one alert.
            Eventually(() => StandInPlatform.Current.Alerts.Count == 1);
            Assert.IsType<LoginPage>(((NavigationPage)app.MainPage).CurrentPage);
        }
    }
}
