/*
 * One place of a Places response, mapped by Newtonsoft from its snake_case JSON keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TabbedBottomTheme.Testplaces
{
    public class Result
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("vicinity")]
        public string Vicinity { get; set; }

        /// <summary>
        /// Stays an empty list, not null, when the JSON has no photos key.
        /// </summary>
        [JsonProperty("photos")]
        public List<Photo> Photos { get; set; } = new List<Photo>();
    }
}
