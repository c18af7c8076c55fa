/*
 * Fetches one Nearby Search page around a single fixed point and parses it into a GettingStarted.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TabbedBottomTheme.Testplaces
{
    /// <summary>
    /// Nearby Search of every place around La Goulette.
    /// </summary>
    public class Apiplaces
    {
        /// <summary>
        /// The query is fixed: a 5000 m radius around one point, with the keyword La Goulette. Only
        /// the host comes from App.PlacesUrl.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=5000&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";

        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            // A non-success HTTP status throws out of this call, and only the first page is read;
            // NextPageToken is left to the caller.
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
}
