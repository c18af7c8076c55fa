/*
 * A place photo from a Places response: its reference and its width.
 */
using Newtonsoft.Json;

namespace TabbedBottomTheme.Testplaces
{
    public class Photo
    {
        [JsonProperty("photo_reference")]
        public string PhotoReference { get; set; }

        [JsonProperty("width")]
        public long Width { get; set; }
    }
}
