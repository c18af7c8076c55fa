// Stand-in for a platform's animation ticker: signals every 16 ms, so animations run to their end.
using System.Threading;
using Xamarin.Forms.Internals;

namespace Stubs.Platform
{
    public class StandInTicker : Ticker
    {
        Timer _timer;

        protected override void EnableTimer()
        {
            _timer = new Timer(_ => SendSignals(), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
