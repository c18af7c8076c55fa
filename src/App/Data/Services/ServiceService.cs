/*
 * Service records through RestClient<Service> at .../api/Services1/. ServiceAPIPlaces reads one
 * Service by place id from a route under the same base, which this class does not wrap.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace App.Data.Services
{
    public class ServiceService
    {
        public RestClient<Service> RestClient { get; set; }

        public ServiceService()
        {
            RestClient = new RestClient<Service>();

        }

        public async Task<List<Service>> GetListService()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostService(Service C)
        {
            return await RestClient.PostAsync(C);
        }
        /// <summary>
        /// Sends C as JSON to .../Services1/{id} and returns false on a non-success status.
        /// </summary>
        public async Task<bool> PutService(int id, Service C)
        {
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeleteService(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
