/*
 * The Nearby Search response body: one page of places, the next page's token and a status string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TabbedBottomTheme.Testplaces
{
    public class GettingStarted
    {
        [JsonProperty("results")]
        public List<Result> Results { get; set; }

        /// <summary>
        /// Null when the response has no further page.
        /// </summary>
        [JsonProperty("next_page_token")]
        public string NextPageToken { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
