/*
 * An absolute layout with a gray background that places a blue label at its top-left corner and a
 * blue button 50 units below it.
 */
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls.Test
{
	public class RandomAbsoluteLayout : AbsoluteLayout
	{
		public RandomAbsoluteLayout ()
		{
			var label = new Label {
				Text = "Wait, this isn't an image?!?!?!",
				TextColor = Color.White,
				BackgroundColor = Color.Blue
			};
			var button = new Button {
				Text = "Push a navigation on top",
				TextColor = Color.White,
				BackgroundColor = Color.Blue
			};
			BackgroundColor = Color.Gray;
			HorizontalOptions = LayoutOptions.CenterAndExpand;
			VerticalOptions = LayoutOptions.CenterAndExpand;
			// A Point sets only where the child's top-left corner goes, and the child keeps its
			// own measured size.
			Children.Add (label, new Point (0,0));
			Children.Add (button, new Point (0,50));
		}
	}
}
