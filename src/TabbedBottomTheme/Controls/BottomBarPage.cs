/*
 * Builds a tabbed page with three children, a DashboardPage, a MapPage and a MyPage, each given a
 * title, an icon and the same tab colour through the attached TabColor value. It also hides the
 * navigation bar and back button for this page.
 */
using Xamarin.Forms;
using TabbedBottomTheme.Views;

namespace TabbedBottomTheme.Controls
{
	public class BottomBarPage : TabbedPage
	{
		public enum BarThemeTypes
		{
			Light,
			DarkWithAlpha,
			DarkWithoutAlpha
		}

		public bool FixedMode { get; set; }
		public BarThemeTypes BarTheme { get; set; }


		/// <summary>
		/// The constructor reads indexes 0 to 2 here, so the array needs at least three entries.
		/// </summary>
		string [] TabbedPageName = new string [] { "Home","Places","Search" };



		public BottomBarPage ()
		{
			
			NavigationPage.SetHasBackButton (this, false);
			NavigationPage.SetHasNavigationBar(this, false);


			DashboardPage DPage = new DashboardPage () { Title = TabbedPageName[0], Icon = "ic_home.png" };
			MapPage MPage = new MapPage () { Title = TabbedPageName [1], Icon = "ic_place.png" };
			MyPage SPage = new MyPage () { Title = TabbedPageName [2], Icon = "ic_search.png" };

			DPage.SetTabColor (Color.FromHex ("#b4ccdb"));
			MPage.SetTabColor (Color.FromHex ("#b4ccdb"));
			SPage.SetTabColor (Color.FromHex ("#b4ccdb"));

			this.Children.Add (DPage);
			this.Children.Add (MPage);
			this.Children.Add (SPage);
		}

		protected override bool OnBackButtonPressed ()
		{
			// Returning true marks the hardware back press as handled, so it does not pop this
			// page.
			return true;
		}

		/// <summary>
		/// Lets outside code run the protected current-page-changed hook without switching tabs.
		/// </summary>
		public void RaiseCurrentPageChanged()
		{
			this.OnCurrentPageChanged ();
		}
	}
}
