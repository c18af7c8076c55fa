using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace TabbedBottomTheme.Controls.Test
{
    /// <summary>
    /// Shows one of its children at a time, the first at the start. A horizontal pan longer than
    /// MinimumSwipeDistance shows the next child (to the left) or the previous one (to the right),
    /// sliding in over TransitionLength milliseconds; a shorter pan, or one past either end, changes nothing.
    /// </summary>
    public class SliderView : ContentView
    {
        public new ObservableCollection<View> Children { get; private set; }
        public uint TransitionLength { get; set; }
        public double MinimumSwipeDistance { get; set; }
        public int CurrentIndex { get; private set; }

        double _panX;

        public SliderView(View first, double height, double width)
        {
            HeightRequest = height;
            WidthRequest = width;
            Children = new ObservableCollection<View> { first };
            Content = first;
            var pan = new PanGestureRecognizer();
            pan.PanUpdated += Handle_PanUpdated;
            GestureRecognizers.Add(pan);
        }

        private async void Handle_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // The completed event carries no distance, so the last running one is kept.
            if (e.StatusType == GestureStatus.Running)
                _panX = e.TotalX;
            if (e.StatusType != GestureStatus.Completed)
                return;

            int direction = _panX < -MinimumSwipeDistance ? 1 : _panX > MinimumSwipeDistance ? -1 : 0;
            int next = CurrentIndex + direction;
            _panX = 0;
            if (direction == 0 || next < 0 || next >= Children.Count)
                return;

            CurrentIndex = next;
            Content = Children[next];
            Content.TranslationX = direction * WidthRequest;
            await Content.TranslateTo(0, 0, TransitionLength);
        }
    }
}
