/*
 * Shows one centred button that pushes a new SliderViewPage each time it is clicked.
 */
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls.Test
{
	public class LandingPage : ContentPage
	{
		public LandingPage ()
		{
			Button startButton = new Button { Text = "Click" };
			// The push is not awaited, so the handler returns before the new page appears.
			startButton.Clicked += (sender, e) => Navigation.PushAsync (new SliderViewPage ());

			var sl = new StackLayout () {
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Children = { startButton }
			};
			this.Content = sl;

		}
	}
}
