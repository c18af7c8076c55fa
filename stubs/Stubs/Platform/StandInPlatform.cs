// Stand-in for a Xamarin.Forms platform (the phone): no renderer. The caller's thread is the main thread,
// timers and the animation ticker run on thread-pool timers, the system resources are an empty dictionary,
// and an alert of a page on screen is kept in Alerts and answered at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.Platform
{
    public class StandInPlatform : IPlatformServices
    {
        public static StandInPlatform Current { get; private set; }

        public string RuntimePlatform { get; set; } = Device.Android;

        public List<string> Alerts { get; } = new List<string>();

        public static void Init()
        {
            if (Current != null)
                return;
            Device.PlatformServices = Current = new StandInPlatform();
            DependencyService.Register<ISystemResourcesProvider, StandInResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(Current, Page.AlertSignalName, (page, alert) =>
            {
                Current.Alerts.Add(alert.Title + ": " + alert.Message);
                alert.SetResult(true);
            });
        }

        /// <summary>
        /// Puts the page on the screen: it and every element it holds, now or later, are enabled as a
        /// platform enables what it renders.
        /// </summary>
        public static void Show(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var element in ((IElementController)page).Descendants())
                Enable(element);
            page.DescendantAdded += (sender, e) => Enable(e.Element);
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
        }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new StandInTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public Color GetNamedColor(string name) => Color.Default;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri);

        public IIsolatedStorageFile GetUserStoreForApplication() => null;

        public void OpenUriAction(Uri uri) { }

        public void QuitApplication() { }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null, interval, interval);
        }
    }
}
