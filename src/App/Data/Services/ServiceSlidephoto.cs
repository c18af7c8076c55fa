/*
 * Read-only access to slide photos: GetListphoto fetches the whole list through a
 * RestClient<SlidePhoto>, whose URL is the hand-set .../api/SlidePhotoes1/.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace App.Data.Services
{
    public class ServiceSlidephoto
    {
        public RestClient<SlidePhoto> RestClient { get; set; }

        public ServiceSlidephoto()
        {
            RestClient = new RestClient<SlidePhoto>();
        }

        public async Task<List<SlidePhoto>> GetListphoto()
        {
            return await RestClient.GetAsync();
        }
    }
}
