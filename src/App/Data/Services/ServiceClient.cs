/*
 * Client records through one RestClient<Client>: GetListService returns every Client the
 * collection URL yields, and the write methods pass on the bool from the status check.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;


namespace App.Data.Services
{
    public class ServiceClient
    {
        public RestClient<Client> RestClient { get; set; }

        public ServiceClient()
        {
            RestClient = new RestClient<Client>();

        }

        public async Task<List<Client>> GetListService()
        {
            return await RestClient.GetAsync();
        }
        public async Task<bool> PostClient(Client C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutClient(int id, Client C)
        {
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeleteClient(int id)
        {
            // Returns false for a non-success status, while a network failure throws instead.
            return await RestClient.DeleteAsync(id);
        }
    }
}
