using App.Data.Services;
using System.Collections.ObjectModel;
using TabbedBottomTheme.Models;

namespace TabbedBottomTheme.ViewModels
{
    /// <summary>
    /// The services of one category, for ServicePage's list.
    /// </summary>
    public class ServiceViewModel
    {
        public Categorie Categorie { get; set; }
        public ServiceService ServiceService { get; set; }
        public ObservableCollection<Service> Services { get; set; }

        public ServiceViewModel(Categorie C)
        {
            Categorie = C;
            ServiceService = new ServiceService();
            Services = new ObservableCollection<Service>();
            // Not awaited: the list fills once the fetch completes.
            LoadServices();
        }

        public async void LoadServices()
        {
            // Loads every service and filters here by category id.
            foreach (var service in await ServiceService.GetListService())
            {
                if (service.CategorieId == Categorie.CategorieId)
                    Services.Add(service);
            }
        }
    }
}
