/*
 * Loads nearby places from one request to a fixed search URL and shows them in the Testlist view,
 * leaving out any entry that repeats an id.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using TabbedBottomTheme.Testplaces;
using System.Linq;

namespace TabbedBottomTheme.Views
{
    public partial class PlacesAPIPage : ContentPage
    {
        public PlacesAPI placesAPI { get; set; }

        public IEnumerable<Result> EResult { get; set; }
        public List<Result> Results { get; set; }

        /// <summary>
        /// The query is built once from App.PlacesUrl and fixed values: a set location, a radius of
        /// 5000 metres, several place types and a keyword.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=5000&types=Restaurant|Bar|Café|Parking|Coffee|Hotel|Coffee shop&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";

        public PlacesAPIPage()
        {
            InitializeComponent();
            Results = new List<Result>();
        }

        public async void Getlist()
        {
            var t = await placesAPI.GetPlacesAsync(WebServiceUrl);
            foreach (var results in t.Results)
            {
                Results.Add(results);
            }
            EResult = Results;
            // This removes duplicates the same way MyPage does: for each Id, the first result in
            // response order is kept.
            var distinctResults = EResult.GroupBy(x => x.Id)
                            .Select(g => g.First()).ToList();

            Testlist.ItemsSource = distinctResults;
        }
    }
}
