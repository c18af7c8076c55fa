/*
 * PhotoProduit records on the backend through RestClient<PhotoProduit>, i.e. the
 * .../api/PhotoProduits1/ collection; list, create, replace and delete each map to one HTTP verb.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace App.Data.Services
{
    public class ServicePhotoProduit
    {
        public RestClient<PhotoProduit> RestClient { get; set; }

        public ServicePhotoProduit()
        {
            RestClient = new RestClient<PhotoProduit>();
        }

        /// <summary>
        /// Deserializes the whole response array at once, so an empty JSON array gives an empty
        /// list.
        /// </summary>
        public async Task<List<PhotoProduit>> GetListPhotoProduit()
        {
            return await RestClient.GetAsync();
        }
        /// <summary>
        /// Returns true only when the POST comes back with a 2xx status.
        /// </summary>
        public async Task<bool> PostPhotoProduit(PhotoProduit C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutPhotoProduit(int id, PhotoProduit C)
        {
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeletePhotoProduit(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
