/*
 * Defines a nullable colour property that can be attached to any Page, with extension methods to
 * set and read it. Null is the default and means no colour has been set.
 */
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls
{
	public static class BottomBarPageExtensions
	{
		public static readonly BindableProperty TabColorProperty =
			BindableProperty.CreateAttached ("TabColor", typeof(Color?), typeof(Page), null);

		public static void SetTabColor (this Page page, Color? color)
		{
			page.SetValue (TabColorProperty, color);
		}

		public static Color? GetTabColor (this Page page)
		{
			return (Color?)page.GetValue (TabColorProperty);
		}
	}
}
