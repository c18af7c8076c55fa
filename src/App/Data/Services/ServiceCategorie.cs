/*
 * Category records on the backend, handled through one RestClient<Categorie>: each method awaits a
 * single call on the RestClient property and returns its result as is, so exceptions from the
 * request reach the caller.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;

namespace App.Data.Services
{
    public class ServiceCategorie
    {
        public RestClient<Categorie> RestClient { get; set; }

        public ServiceCategorie()
        {
            RestClient = new RestClient<Categorie>();

        }

        public async Task<List<Categorie>> GetListCategorie()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostCategorie(Categorie C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutCategorie(int id, Categorie C)
        {
            // id is appended to the collection URL as its last segment, while C travels as the
            // JSON body.
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeleteCategorie(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
