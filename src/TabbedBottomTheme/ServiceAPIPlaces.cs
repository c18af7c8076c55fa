using Plugin.RestClient;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.Testplaces;

namespace TabbedBottomTheme
{
    /// <summary>
    /// Links places found on the map service to backend Service records and copies their photo
    /// references into the backend as PhotoService rows.
    /// </summary>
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
            var restau = await _RestaurantAPI.GetPlacesAsync();
            foreach (var t in restau.Results)
            {

                var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + t.PlaceId + "&key=YOUR_GOOGLE_API_KEY";
                // Every result costs one Place Details request plus one backend lookup before any
                // photo is posted.
                var w = await GetPlacesDetail(url);
                var rest11 = w.Result;

                var servise = await GetServiceDetail(rest11.PlaceId);

                // Guards against the backend returning a different service, so photos are never
                // attached to the wrong ServiceId.
                if (servise.Place_id == rest11.PlaceId)
                {
                    // Each run posts the photos again, so repeated runs add duplicate PhotoService
                    // rows.
                    foreach (var te in w.Result.Photos)
                    {

                        var t2 = te.PhotoReference;
                        long t3 = te.Width;
                        // The photo URL asks for the photo's own width, e.g. a width of 1600 gives
                        // maxwidth=1600.
                        string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + t3 + "&photoreference=" + t2 + "&key=YOUR_GOOGLE_API_KEY";

                        PhotoService ph = new PhotoService()
                        {
                            PhotoName = rest11.Name,
                            ServiceId = servise.ServiceId,
                            PathPhoto = adr
                        };
                        // The post result is ignored, so a failed photo upload does not stop the
                        // loop or change the returned flag.
                        await RestPhotoServ.PostAsync(ph);
                    }

                }

            }

            // Returns true whenever no exception escapes, whatever the individual posts did.
            return ( true);

        }

        /// <summary>
        /// Copies map-service photos for every backend Service that has a place id; services
        /// without one are skipped.
        /// </summary>
        public async Task<bool> PostPhoto()
        {

            var servis = await RestServ.GetAsync();
            foreach (var w in servis)
            {

                if (!String.IsNullOrEmpty(w.Place_id))
                {
                    var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + w.Place_id + "&key=YOUR_GOOGLE_API_KEY";
                    var t = await GetPlacesDetail(url);
                    var rest11 = t.Result;

                    // Looks the service up again by place id instead of reusing w, so the
                    // ServiceId comes from the backend's lookup.
                    var servise = await GetServiceDetail(rest11.PlaceId);


                    foreach (var te in t.Result.Photos)
                    {

                        var t2 = te.PhotoReference;
                        long t3 = te.Width;
                        string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + t3 + "&photoreference=" + t2 + "&key=YOUR_GOOGLE_API_KEY";

                        PhotoService ph = new PhotoService()
                        {
                            PhotoName = rest11.Name,
                            ServiceId = servise.ServiceId,
                            PathPhoto = adr
                        };
                        await RestPhotoServ.PostAsync(ph);

                    }
                }

            }
            return (true);
        }
        /// <summary>
        /// Async void: callers cannot await it, and an exception here is not returned to them.
        /// </summary>
        public async void Getrestaurant2()
        {
            var restau2 = await _RestaurantAPI.GetPlacesAsync1();
            foreach (var t in restau2.Results)
            {

                var url = App.PlacesUrl + "/maps/api/place/details/json?placeid=" + t.PlaceId + "&key=YOUR_GOOGLE_API_KEY";



                var r = await GetPlacesDetail(url);
                var rest11 = r.Result;

                var servise = await GetServiceDetail(rest11.PlaceId);


                // There is no place-id match check here, so photos are posted under whatever
                // service the lookup returns.
                foreach (var te in r.Result.Photos)
                {

                    var t2 = te.PhotoReference;
                    long t3 = te.Width;
                    string adr = @"https://maps.googleapis.com/maps/api/place/photo?maxwidth=" + t3 + "&photoreference=" + t2 + "&key=YOUR_GOOGLE_API_KEY";

                    PhotoService ph = new PhotoService()
                    {
                        PhotoName = rest11.Name,
                        ServiceId = servise.ServiceId,
                        PathPhoto = adr
                    };
                    await RestPhotoServ.PostAsync(ph);

                }




            }

        }
        
        /// <summary>
        /// Deserialises a Place Details response; GetPhotoDetail performs the same request and
        /// parse.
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

        /// <summary>
        /// The place id is appended to the path as is, so it must already be safe to use in a URL.
        /// </summary>
        public async Task<Service> GetServiceDetail(string placeid)
        {
            string ServicewebserviceUrl = App.BackendUrl + "/api/Services1/GetServiceByPlaceId/";

            var httpClient = new HttpClient();
            var json = await httpClient.GetStringAsync(ServicewebserviceUrl+placeid);
            var rest = Newtonsoft.Json.JsonConvert.DeserializeObject<Service>(json);
            return rest;
        }


    }
}
