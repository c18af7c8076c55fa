/*
 * Copies Google Places photo references into the backend as PhotoService records. Each entry point
 * collects place ids, from a Nearby Search page or from the backend's own Service list. For each
 * id it fetches Place Details, looks up the backend Service by place id, and posts one
 * PhotoService per photo, holding a photo-endpoint URL and that Service's ServiceId. Every request
 * is awaited before the next starts, and the bool each post returns is discarded.
 */
using Plugin.RestClient;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.Testplaces;

namespace TabbedBottomTheme
{
    public class ServiceAPIPlaces
    {
        public RestaurantAPI _RestaurantAPI { get; set; }
        public CafeAPI _CafeAPI { get; set; }
        public HotelAPI _HotelAPI { get; set; }
        public BarAPI _BarAPI { get; set; }
        public ParkingAPI _ParkingAPI { get; set; }

        public RestClient<Service> RestServ { get; set; }
        public RestClient<PhotoService> RestPhotoServ { get; set; }


        public ServiceAPIPlaces()
        {
            _RestaurantAPI = new RestaurantAPI();
            _CafeAPI = new CafeAPI();
            _HotelAPI = new HotelAPI();
            _BarAPI = new BarAPI();
            _ParkingAPI = new ParkingAPI();

            RestServ = new RestClient<Service>();
            RestPhotoServ = new RestClient<PhotoService>();

        }
        /// <summary>
        /// Walks the restaurant results; photos are copied only for places the backend already
        /// knows by place id.
        /// </summary>
        public async Task<bool> Getrestaurant()
        {
            // Walks only the first results page; Getrestaurant2 handles the page after it.
            var restaurants = await _RestaurantAPI.GetPlacesAsync();
            foreach (var t in restaurants.Results)
            {

                // Only PlaceId is read from each search result; the photos come from this Place
                // Details response.
                var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + t.PlaceId + "&key=YOUR_GOOGLE_API_KEY";
                var w = await GetPlacesDetail(url);
                var place = w.Result;

                // Finds the backend Service recorded under this Google place id; its ServiceId is
                // what links each new photo to it.
                var service = await GetServiceDetail(place.PlaceId);

                if (service.Place_id == place.PlaceId)
                {
                    foreach (var photo in w.Result.Photos)
                    {

                        // maxwidth is set to the photo's own reported width, so the stored URL
                        // asks for the image at that width; e.g. Width 1600 gives maxwidth=1600.
                        string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + photo.Width + "&photoreference=" + photo.PhotoReference + "&key=YOUR_GOOGLE_API_KEY";

                        PhotoService ph = new PhotoService()
                        {
                            PhotoName = place.Name,
                            ServiceId = service.ServiceId,
                            PathPhoto = adr
                        };
                        // Posts run one at a time, in photo order; running the method again posts
                        // the same photos again as new records.
                        await RestPhotoServ.PostAsync(ph);
                    }

                }

            }

            // Reached after every place is handled, so the result is always true; failures show up
            // only as exceptions.
            return true;

        }

        public async Task<bool> PostPhoto()
        {

            var servis = await RestServ.GetAsync();
            foreach (var w in servis)
            {

                // Services with a null or empty Place_id are skipped without any Places request.
                if (!String.IsNullOrEmpty(w.Place_id))
                {
                    var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + w.Place_id + "&key=YOUR_GOOGLE_API_KEY";
                    var t = await GetPlacesDetail(url);
                    var place = t.Result;

                    // Unlike Getrestaurant, no place-id comparison follows: photos go to whichever
                    // Service this lookup returns for the details' PlaceId.
                    var service = await GetServiceDetail(place.PlaceId);


                    foreach (var photo in t.Result.Photos)
                    {

                        string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + photo.Width + "&photoreference=" + photo.PhotoReference + "&key=YOUR_GOOGLE_API_KEY";

                        PhotoService ph = new PhotoService()
                        {
                            PhotoName = place.Name,
                            ServiceId = service.ServiceId,
                            PathPhoto = adr
                        };
                        await RestPhotoServ.PostAsync(ph);

                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Because this method is async void, callers cannot await it, and an exception it throws
        /// is raised on the synchronization context.
        /// </summary>
        public async void Getrestaurant2()
        {
            // GetPlacesAsync1 reruns the first-page search to get the token, so this costs two
            // search requests before any details are read.
            var restaurants = await _RestaurantAPI.GetPlacesAsync1();
            foreach (var t in restaurants.Results)
            {

                var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + t.PlaceId + "&key=YOUR_GOOGLE_API_KEY";



                var r = await GetPlacesDetail(url);
                var place = r.Result;

                var service = await GetServiceDetail(place.PlaceId);


                foreach (var photo in r.Result.Photos)
                {

                    string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + photo.Width + "&photoreference=" + photo.PhotoReference + "&key=YOUR_GOOGLE_API_KEY";

                    PhotoService ph = new PhotoService()
                    {
                        PhotoName = place.Name,
                        ServiceId = service.ServiceId,
                        PathPhoto = adr
                    };
                    await RestPhotoServ.PostAsync(ph);

                }




            }

        }
        
        /// <summary>
        /// Used by all three loops; the GettingStarted1 result exposes the place under Result, with
        /// its PlaceId, Name and Photos.
        /// </summary>
        public async Task<GettingStarted1> GetPlacesDetail(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = Newtonsoft.Json.JsonConvert.DeserializeObject<GettingStarted1>(json);
            return rest;
        }
        public async Task<GettingStarted1> GetPhotoDetail(string WebServiceUrl)
        {
            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(WebServiceUrl);
            var rest = Newtonsoft.Json.JsonConvert.DeserializeObject<GettingStarted1>(json);
            return rest;
        }

        public async Task<Service> GetServiceDetail(string placeid)
        {
            string ServicewebserviceUrl = App.BackendUrl + "/api/Services1/GetServiceByPlaceId/";

            var httpClient = new HttpClient();
            // The place id becomes the last path segment of
            // .../api/Services1/GetServiceByPlaceId/, under the same Services1 base that
            // RestClient<Service> uses.
            var json = await httpClient.GetStringAsync(ServicewebserviceUrl+placeid);
            var rest = Newtonsoft.Json.JsonConvert.DeserializeObject<Service>(json);
            return rest;
        }


    }
}
