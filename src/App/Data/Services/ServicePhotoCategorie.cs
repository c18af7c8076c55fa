/*
 * PhotoCategorie records through one RestClient<PhotoCategorie>, whose URL comes from the type
 * name as .../api/PhotoCategories1/. Each method is a single awaited call whose result passes
 * straight back.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;


namespace App.Data.Services
{
    public class ServicePhotoCategorie
    {
        public RestClient<PhotoCategorie> RestClient { get; set; }

        public ServicePhotoCategorie()
        {
            RestClient = new RestClient<PhotoCategorie>();

        }

        public async Task<List<PhotoCategorie>> GetListPhotoCategorie()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostPhotoCategorie(PhotoCategorie C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutPhotoCategorie(int id, PhotoCategorie C)
        {
            // Replaces the record at .../PhotoCategories1/{id}; e.g. id 3 sends a PUT to
            // .../PhotoCategories1/3 with C as JSON.
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeletePhotoCategorie(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
