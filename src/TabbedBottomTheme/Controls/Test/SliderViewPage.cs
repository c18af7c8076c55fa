using Xamarin.Forms;

namespace TabbedBottomTheme.Controls.Test
{
	/// <summary>
	/// Shows a SliderView of a RandomAbsoluteLayout and a label to swipe to.
	/// </summary>
	public class SliderViewPage : ContentPage
	{
		public SliderViewPage ()
		{
			var slider = new SliderView (new RandomAbsoluteLayout (), App.ScreenHeight * 0.6, App.ScreenWidth) { TransitionLength = 200, MinimumSwipeDistance = 50 };
			slider.Children.Add (new Label { Text = "Swipe back to the layout", TextColor = Color.White, BackgroundColor = Color.Blue });
			Content = slider;
		}
	}
}
