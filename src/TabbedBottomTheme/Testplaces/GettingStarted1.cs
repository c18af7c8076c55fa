/*
 * A Place Details response: one place under "result", plus the status.
 */
using Newtonsoft.Json;

namespace TabbedBottomTheme.Testplaces
{
    public class GettingStarted1
    {
        [JsonProperty("result")]
        public Result Result { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
