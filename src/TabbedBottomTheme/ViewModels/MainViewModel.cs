/*
 * Declares an empty class with no state and no behaviour.
 */
namespace TabbedBottomTheme.ViewModels
{
    public class MainViewModel
    {
    }
}
