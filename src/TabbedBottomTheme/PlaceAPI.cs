/*
 * Reads Google Places Nearby Search results. Every method here GETs one URL with a fresh
 * HttpClient, deserializes the JSON into GettingStarted and returns it, letting HTTP and JSON
 * exceptions reach the caller. RestaurantAPI, CafeAPI, HotelAPI, BarAPI and ParkingAPI request
 * their own fixed query built on App.PlacesUrl, while PlacesAPI and the TypeSearch2 classes fetch
 * whatever URL the caller passes in. RestaurantAPI alone chains requests, following the first
 * page's NextPageToken to the next page, and ServiceAPIPlaces uses it as its source of
 * restaurants.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TabbedBottomTheme.Testplaces;


namespace TabbedBottomTheme
{
    #region Places
    public class PlacesAPI
    {
        /// <summary>
        /// One query that joins several keywords with '|', using the 'types' parameter and the full
        /// googleapis host rather than App.PlacesUrl.
        /// </summary>
        private string WebServiceUrl = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?location=36.819004,10.307171&radius=50000&types=Restaurant&keyword=La Goulette|Restaurant|Bar|Café|Parking|Coffee|Hotel|Coffee shop&key=YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// Requests the argument, not the field: the parameter shares the field's name and hides it
        /// inside this method.
        /// </summary>
        public async Task<GettingStarted> GetPlacesAsync(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }    
    /// <summary>
    /// Fetches restaurants from Nearby Search, either the first page or the page after it.
    /// </summary>
    public class RestaurantAPI
    {
        /// <summary>
        /// Its centre point and keyword lac differ from the centre and keyword shared by the cafe,
        /// hotel, bar and parking queries; radius=50000 is in metres, a 50 km circle.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.832910,10.237019&radius=50000&type=restaurant&keyword=lac&key=YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// A page token only returns results for the query that issued it, so the token of a fresh
        /// first request is appended to this URL.
        /// </summary>
        private string WebServiceUrl1 = App.PlacesUrl + "/maps/api/place/nearbysearch/json?key=YOUR_GOOGLE_API_KEY&pagetoken=";

        /// <summary>
        /// First results page of that query; GetPlacesAsync1 and ServiceAPIPlaces.Getrestaurant
        /// both start from it.
        /// </summary>
        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
        /// <summary>
        /// Reads the next page of a fresh first request.
        /// </summary>
        public async Task<GettingStarted> GetPlacesAsync1()
        {
            var httpClient = new HttpClient();
            // Two requests per call: the inner await reruns the first-page query to read its
            // NextPageToken, then the outer GET fetches that next page. If the first page has no
            // token, null concatenates as an empty string and the URL ends with 'pagetoken='.
            var json = await httpClient.GetStringAsync(WebServiceUrl1 + (await GetPlacesAsync()).NextPageToken);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class CafeAPI
    {
        /// <summary>
        /// Shares centre, radius and keyword with HotelAPI, BarAPI and ParkingAPI; only the type
        /// value, here cafe, sets these four queries apart.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=cafe&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";

        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class HotelAPI
    {
        /// <summary>
        /// type=lodging is the Places category that covers hotels.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=lodging&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";
        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class BarAPI
    {
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=bar&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";
        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class ParkingAPI
    {
        /// <summary>
        /// Same fetch steps as the other single-query classes, run against the parking query; a
        /// change to the shared centre point has to be repeated in each of these four URLs.
        /// </summary>
        private string WebServiceUrl = App.PlacesUrl + "/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=parking&keyword=La Goulette&key=YOUR_GOOGLE_API_KEY";

        public async Task<GettingStarted> GetPlacesAsync()
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    #endregion
    #region TypeSearch2
    public class PlacesAPI2
    {
    }
    public class RestaurantAPI2
    {
        /// <summary>
        /// Uses the full googleapis host instead of App.PlacesUrl, with the shared centre point and
        /// keyword lac; the other TypeSearch2 queries differ from it only in type.
        /// </summary>
        private string WebServiceUrl = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=restaurant&keyword=lac&key=YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// Carries a fixed pagetoken inside the URL itself, so nothing is appended to it, unlike
        /// RestaurantAPI's WebServiceUrl1.
        /// </summary>
        private string WebServiceUrl1 = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?pagetoken=CrQCKAEAAE-qJRuqza6NKL9np1CbdNXhaFDl1sTiv3_LXmMGL2tjtGj-5e2WjH-iOWlT1M4o_nIad3iAdGjLOt_F-4M3doa-6LUxwVCSiB6QzGgGaxexbc5JJ9KIp4PywsF-hBFvI_Bh9k2BbLxGukQFh299EjT7uAKboZwr9EuiN5MbiIJnsq_DQ5C9C-lYEIad6FzGggGxnR58aLE5pj7pIfO4YVK99UuEfvAGxxzub68l4nGYjCySJhAzCTMPrqIWWyg8hhXliNrh_FyaGVhbN9QbYtZ-ylrUdGP5wgdDF3jXe5EMC6TmIX3aM2H10RinHmSPv604HGxDdYBZzOq5sDE6Zeq-ulGemxMBxqyFkNw0eO29ene1TXOnzFLRQmqEkU4114zFnPFxx4jJevuzGjdUtsgSEICHXVYfpJMGOzzfsGbFV_YaFL9zhbbtSjlDpTnNHO1IEvTwP3HR&key=YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// This method and GetPlacesAsync1 run identical steps on the URL passed in; their
        /// WebServiceUrl parameter hides the field of that name.
        /// </summary>
        public async Task<GettingStarted> GetPlacesAsync(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
        public async Task<GettingStarted> GetPlacesAsync1(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class CafeAPI2
    {
        private string WebServiceUrl = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=cafe&keyword=lac&key=YOUR_GOOGLE_API_KEY";

        /// <summary>
        /// As in RestaurantAPI2, the argument URL is what gets fetched.
        /// </summary>
        public async Task<GettingStarted> GetPlacesAsync(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }

    }
    public class HotelAPI2
    {
        private string WebServiceUrl = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=lodging&keyword=lac&key=YOUR_GOOGLE_API_KEY";

        public async Task<GettingStarted> GetPlacesAsync(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    public class BarAPI2
    {
        private string WebServiceUrl = "https://maps.googleapis.com/maps/api/place/nearbysearch/json?location=36.819882,10.305613&radius=50000&type=bar&keyword=lac&key=YOUR_GOOGLE_API_KEY";

        public async Task<GettingStarted> GetPlacesAsync(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = JsonConvert.DeserializeObject<GettingStarted>(json);
            return rest;
        }
    }
    #endregion
}
