/*
 * Declares a Button subclass that adds no members.
 */
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls
{
    public class CustomButton : Button
    {
    }
}
