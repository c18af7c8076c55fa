/*
 * Fills the Testlist view with places fetched from seven calls to Apiplaces.GetPlacesAsync,
 * keeping one entry for each id. The constructor starts the load and does not wait for it, so the
 * page can show before any data arrives. Testlist gets its source only after all seven calls have
 * finished. Results gathers every fetched result, and the code shown never clears it.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using TabbedBottomTheme.Controls;
using Xamarin.Forms.Maps;
using Plugin.Geolocator;
using TabbedBottomTheme.Testplaces;

namespace TabbedBottomTheme.Views
{
    public partial class MyPage : ContentPage
    {
        public Apiplaces Apiplaces { get; set; }
        public List<GettingStarted> Places { get; set; }
        public IEnumerable<Result> EResult { get; set; }
        public List<Result> Results { get; set; }
        public List<Result> Results1 { get; set; }
        public List<string> Ids { get; set; }
        public MyPage()
        {
            InitializeComponent();
            Apiplaces = new Apiplaces();
            Places = new List<GettingStarted>();
            Results = new List<Result>();
            Results1 = new List<Result>();
            Ids = new List<string>();
            // Getlist is async void, so the constructor goes on as soon as the first fetch is
            // awaited.
            Getlist();
        }

        public async void Getlist()
        {
            // Each call is awaited before the next one starts, so the seven requests run one after
            // another rather than at the same time.
            var s = await Apiplaces.GetPlacesAsync();
            var s1 = await Apiplaces.GetPlacesAsync();
            var s2 = await Apiplaces.GetPlacesAsync();
            var s3 = await Apiplaces.GetPlacesAsync();
            var s4 = await Apiplaces.GetPlacesAsync();
            var s5 = await Apiplaces.GetPlacesAsync();
            var s6 = await Apiplaces.GetPlacesAsync();

            // The seven loops append in fetch order, and the de-duplication below depends on that
            // order.
            foreach (var results in s.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s1.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s2.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s3.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s4.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s5.Results)
            {
                Results.Add(results);
            }
            foreach (var results in s6.Results)
            {
                Results.Add(results);
            }

            EResult = Results;
            // GroupBy keeps keys in the order they first appear, so taking each group's first item
            // keeps the earliest result for each id. For example, ids A, B, A give A (the first
            // one) and then B.
            var distinctResults = EResult.GroupBy(x => x.Id)
                            .Select(g => g.First()).ToList();
            Testlist.ItemsSource = distinctResults;
        }
    }
}
