/*
 * Page code-behind: the constructor builds the XAML-declared controls, creates a ServiceAPIPlaces
 * and an uploadPhoto, and binds the page to a MainViewModel, while the click handler hands off to
 * uploadPhoto.
 */
using System;
using TabbedBottomTheme.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using TabbedBottomTheme.Testplaces;
using Plugin.RestClient;
using Newtonsoft.Json;
using System.Net.Http;
using TabbedBottomTheme.Models;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace TabbedBottomTheme
{
    public partial class TabbedBottomThemePage : ContentPage
    {
        public ObservableCollection<TabbedBottomTheme.ViewModels.test> Images { get; set; }
        public ServiceAPIPlaces _ServiceAPIPlaces { get; set; }
        public uploadPhoto _uploadPhoto { get; set; }
        public TabbedBottomThemePage()
        {
            this.InitializeComponent();
            _ServiceAPIPlaces = new ServiceAPIPlaces();
            _uploadPhoto = new uploadPhoto();

            // Bindings declared in the page's XAML resolve against this MainViewModel.
            BindingContext = new MainViewModel();
        }


        private async void Handle_ClickedAsync(object sender, EventArgs e)
        {
            // The call is not awaited, although the handler is marked async.
            _uploadPhoto.getallservice();
        }

    }

}
