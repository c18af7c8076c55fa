/*
 * Produit records through RestClient<Produit>, whose collection URL is .../api/Produits1/; each
 * method awaits one request and hands back the list or the success flag unchanged.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;


namespace App.Data.Services
{
    public class ServiceProduit
    {
        public RestClient<Produit> RestClient { get; set; }

        public ServiceProduit()
        {
            RestClient = new RestClient<Produit>();

        }

        public async Task<List<Produit>> GetListProduit()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostProduit(Produit C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutProduit(int id, Produit C)
        {
            return await RestClient.PutAsync(id, C);
        }

        /// <summary>
        /// Deletes .../Produits1/{id}; a non-success status yields false rather than an exception.
        /// </summary>
        public async Task<bool> DeleteProduit(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
