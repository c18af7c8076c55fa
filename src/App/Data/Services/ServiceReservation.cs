/*
 * Reservation records through RestClient<Reservation> at .../api/Reservations1/; reads return the
 * full list and writes return whether the status code was in the 2xx range.
 */
using App.Data;
using App.Data.Services;
using Plugin.RestClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using TabbedBottomTheme.Models;


namespace App.Data.Services
{
    public class ServiceReservation
    {
        public RestClient<Reservation> RestClient { get; set; }

        public ServiceReservation()
        {
            RestClient = new RestClient<Reservation>();

        }

        public async Task<List<Reservation>> GetListReservation()
        {
            return await RestClient.GetAsync();
        }
        /// <summary>
        /// No id is sent with a create: the POST goes to the collection URL with C as its JSON
        /// body.
        /// </summary>
        public async Task<bool> PostReservation(Reservation C)
        {
            return await RestClient.PostAsync(C);
        }
        public async Task<bool> PutReservation(int id, Reservation C)
        {
            return await RestClient.PutAsync(id, C);
        }

        public async Task<bool> DeleteReservation(int id)
        {
            return await RestClient.DeleteAsync(id);
        }
    }
}
