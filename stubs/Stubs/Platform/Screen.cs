// Stand-in for the phone's screen: which page shows, and the texts on it.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Stubs.Platform
{
    public static class Screen
    {
        public static Page Shown(Page page)
        {
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        public static IEnumerable<T> Find<T>(Element element) where T : Element
        {
            return ((IElementController)element).Descendants().OfType<T>();
        }

        public static IEnumerable<string> Describe(Page page)
        {
            yield return "Page: " + page.Title;
            foreach (var element in ((IElementController)page).Descendants())
            {
                if (element is Label label)
                    yield return "Label: " + label.Text;
                else if (element is Entry entry)
                    yield return "Entry: " + (string.IsNullOrEmpty(entry.Text) ? "[" + entry.Placeholder + "]" : entry.IsPassword ? "****" : entry.Text);
                else if (element is Button button)
                    yield return "Button: " + button.Text;
            }
        }
    }
}
