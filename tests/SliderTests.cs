/*
 * Checks how SliderView moves between children after pan gestures, and that the landing page's
 * button pushes a page holding one.
 */
using TabbedBottomTheme.Controls.Test;
using Xamarin.Forms;
using Xunit;

namespace TabbedBottomTheme.Tests
{
    public class SliderTests : HostTest
    {
        /// <summary>
        /// Sends a whole pan with gesture id 1: start, one update with the given total X and 5 on
        /// Y, then completion.
        /// </summary>
        static void Pan(SliderView slider, double totalX)
        {
            var pan = (PanGestureRecognizer)slider.GestureRecognizers[0];
            pan.SendPanStarted(slider, 1);
            pan.SendPan(slider, totalX, 5, 1);
            pan.SendPanCompleted(slider, 1);
        }

        [Fact]
        public void A_long_pan_slides_to_the_next_or_previous_child_and_a_short_one_or_one_past_the_ends_does_nothing()
        {
            var first = new Label();
            var second = new Label();
            var slider = new SliderView(first, 300, 360) { TransitionLength = 200, MinimumSwipeDistance = 50 };
            slider.Children.Add(second);

            // A pan to the right on the first child has no previous child, so the content stays.
            Pan(slider, 120);
            Assert.Same(first, slider.Content);
            // 40 is below the 50 minimum swipe distance, so the content stays.
            Pan(slider, -40);
            Assert.Same(first, slider.Content);

            // 120 is past the minimum, so the second child becomes the content, starting
            // off-centre before it slides in.
            Pan(slider, -120);
            Assert.Same(second, slider.Content);
            Assert.NotEqual(0, second.TranslationX);
            Eventually(() => second.TranslationX == 0);
            // There is no child past the second, so the content stays.
            Pan(slider, -120);
            Assert.Same(second, slider.Content);

            Pan(slider, 120);
            Assert.Same(first, slider.Content);
            // The first child comes back from the left, so it starts with a negative offset.
            Assert.True(first.TranslationX < 0);
        }

        [Fact]
        public void The_landing_page_s_button_pushes_a_page_showing_a_slider_view()
        {
            var navigation = new NavigationPage(new LandingPage());

            Find<Button>(navigation).SendClicked();

            Eventually(() => navigation.CurrentPage is SliderViewPage);
            var slider = Assert.IsType<SliderView>(((SliderViewPage)navigation.CurrentPage).Content);
            Assert.IsType<RandomAbsoluteLayout>(slider.Content);
        }
    }
}
