/*
 * PhotoService records through RestClient<PhotoService> at .../api/PhotoServices1/.
 * ServiceAPIPlaces posts the same record type through its own, separate RestClient<PhotoService>,
 * so both paths write to the same collection URL.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace App.Data.Services
{
    public class ServicePhotoService
    {
        public RestClient<PhotoService> RestClient { get; set; }

        public ServicePhotoService()
        {
            RestClient = new RestClient<PhotoService>();
        }

        public async Task<List<PhotoService>> GetListPhotoService()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostPhotoService(PhotoService C)
        {
            return await RestClient.PostAsync(C);
        }
        /// <summary>
        /// id picks the URL segment, and the body replaces that record with C serialized by
        /// Newtonsoft.
        /// </summary>
        public async Task<bool> PutPhotoService(int id, PhotoService C)
        {
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeletePhotoService(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
