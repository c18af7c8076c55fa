/*
 * Builds the detail screen for one service. The constructor stores the service and starts load.
 * load fetches all service photos, keeps those with this service's id and prefixes their paths
 * with the image host; only after that fetch does it set the page's BindingContext and the
 * CarouselZoos photo strip. LoadPage runs straight away and builds three content pages
 * (description, prices, map). It adds them to the page's DetailStack as a template-driven
 * CarouselView on Android or a SliderView on iOS.
 */
using App.Data.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TabbedBottomTheme.Controls.Test;
using TabbedBottomTheme.Models;
using TabbedBottomTheme.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TabbedBottomTheme.Views
{
    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProduitPage : ContentPage
    {
        public Service Service { get; set; }
        public ServicePhotoService ServicePhotoService { get; set; }
        /// <summary>
        /// Photos kept for this service by load; it is created in the constructor before load runs
        /// so that load can add to it.
        /// </summary>
        public List<PhotoService> _PhotoServices { get; set; }
        public ProduitPage(Service S)
        {
            InitializeComponent();
            _PhotoServices = new List<PhotoService>();
            if (Device.RuntimePlatform == Device.Android)
                NavigationPage.SetHasNavigationBar(this, false);
            else if(Device.RuntimePlatform == Device.iOS)
            {

            }
            ServicePhotoService = new ServicePhotoService();
            Service = S;
            // load is async void and not awaited: it returns at its first await, so LoadPage runs
            // before the photos arrive and before the binding context is set.
            load();
            LoadPage();

        }
        public async void load()
        {
            foreach (var photo in await ServicePhotoService.GetListPhotoService())
            {

                if (photo.ServiceId == Service.ServiceId)
                {
                    // The stored value is treated as a file name under the host's Images folder,
                    // and the fetched object itself is changed.
                    photo.PathPhoto = "http://media-host.example/Images/" + photo.PathPhoto;
                    _PhotoServices.Add(photo);
                }
            }
        
            // A service with no photos of its own gets a single placeholder: loading.png captioned
            // with the service name. CarouselZoos still shows _PhotoServices, which may be empty.
            if (Service.PhotoServices.Count == 0)
            {
                Service.PhotoServices = new List<PhotoService> { new PhotoService() { PathPhoto = "loading.png", PhotoName = Service.NameService } };
            }

            // This is set only after the fetch, so bindings to Service stay empty until then.
            this.BindingContext = Service;
            CarouselZoos.ItemsSource = _PhotoServices;

            
        }


        public ObservableCollection<Pagetheme> Pages { get; set; }
        public void LoadPage()
        {
            #region
            var carousel = new CarouselView();
            RandomAbsoluteLayout rndlayout = new RandomAbsoluteLayout();
            // A third of the screen width, stored as text on each page; a width of 360 gives
            // "120".
            double height = App.ScreenWidth / 3;

            // The three pages are in the order description, prices, map. The first has no back
            // arrow and the last has no forward arrow. In color1 to color3, only the slot matching
            // the page's own position gets the accent #02969E.
            List<Pagetheme> P = new List<Pagetheme>
                {
               new Pagetheme(){Myview= new DescriptionView(Service),Name= "First",fleche1="" ,fleche2="-->",color1="#02969E",color2="#000000",color3 ="#000000",heightcolor= height.ToString() },
                    new Pagetheme(){Myview= new TarifView(Service),Name= "Second",fleche1="<--" ,fleche2="-->",color1="#000000",color2="#02969E",color3="#000000",heightcolor= height.ToString() },
                    new Pagetheme(){Myview= new MapView(Service), Name="Third" ,fleche1="<--" ,fleche2="" ,color1="#000000",color2="#000000",color3 ="#02969E",heightcolor= height.ToString() }
                };

            Image captainAmerica = new Image();
            captainAmerica.Source = ImageSource.FromFile("icon.png");
            // The carousel gets 60% of the screen height and the photo strip 30%; a height of 800
            // gives 480 and 240.
            double CarouselHeight = App.ScreenHeight - App.ScreenHeight * 0.4;
            CarouselZoos.HeightRequest = App.ScreenHeight * 0.3;


            #endregion
            carousel.HeightRequest = CarouselHeight;
            carousel.WidthRequest = App.ScreenWidth;
            // The iOS presenter gets fresh instances of the same three views, so a second
            // TarifView starts its own product fetch.
            SliderView s = new SliderView(new DescriptionView(Service), CarouselHeight , App.ScreenWidth){ TransitionLength = 200, StyleId = "SliderView" ,MinimumSwipeDistance=50};
            s.Children.Add(new TarifView(Service));
            s.Children.Add(new MapView(Service));
            StackLayout st = new StackLayout() { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.Center, Orientation = StackOrientation.Horizontal };

            Button b = new Button() { BorderRadius = 5 , HeightRequest=10,WidthRequest=10, StyleId = "0", BackgroundColor = Color.Blue };
            st.Children.Add(b);
            st.Children.Add(b);st.Children.Add(b);
            DataTemplate template = new DataTemplate(() =>
            {
                // Each carousel item is a grid of two rows and three equal columns, and its
                // BindingContext is the Pagetheme item.
                Grid grd = new Grid
                {
                    RowDefinitions =
                    {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto },


                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star },



                    }
                };
                ContentView c = new ContentView();




                // This DetailStack is a local of the template and shadows the page's DetailStack
                // used at the end of the method.
                StackLayout DetailStack = new StackLayout() { BackgroundColor = Color.Transparent, Padding = 5 };
                StackLayout st2 = new StackLayout();
                StackLayout st4 = new StackLayout() { BackgroundColor = Color.Green };
                StackLayout st3 = new StackLayout() { BackgroundColor = Color.Gray };
                StackLayout st1 = new StackLayout() {Padding=new Thickness(3,3,3,8), HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Horizontal, Spacing = 5 };
                Label L1 = new Label { TextColor = Color.FromHex("#02969E"), FontSize = 16, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand,BackgroundColor= Color.Transparent};
                Label fleche1 = new Label { TextColor = Color.FromHex("#02969E"), FontSize = 16, FontAttributes = FontAttributes.Bold };
                Label fleche2 = new Label { TextColor = Color.FromHex("#02969E"), FontSize = 16, FontAttributes = FontAttributes.Bold };
                Button b2 = new Button() { BorderRadius = 5, HeightRequest = 10, WidthRequest = 10, StyleId = "0", BackgroundColor = Color.Blue };


                // The view from Myview fills the content area; the Name and arrow bindings read
                // the same Pagetheme.
                c.SetBinding(ContentView.ContentProperty, "Myview");
                L1.SetBinding(Label.TextProperty, "Name");
                fleche1.SetBinding(Label.TextProperty, "fleche1");
                fleche2.SetBinding(Label.TextProperty, "fleche2");

                b2.SetBinding(Button.BackgroundColorProperty, "color1");
                DetailStack.Children.Add(fleche1);

                DetailStack.Children.Add(fleche2);
                
                Frame Fr1 = new Frame { CornerRadius = 30, HeightRequest = 25, WidthRequest = 25, HasShadow=false,OutlineColor=Color.FromHex("#02969E"),BackgroundColor=Color.FromHex("#02969E"), HorizontalOptions = LayoutOptions.Start,VerticalOptions=LayoutOptions.Start,Margin=0,Padding=0 };
                Frame Fr2 = new Frame { CornerRadius = 30, HeightRequest = 25, WidthRequest = 25, HasShadow = false, OutlineColor = Color.FromHex("#02969E"), BackgroundColor = Color.FromHex("#02969E"), HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start, Margin = 0, Padding = 0 };
                Frame Fr3 = new Frame { CornerRadius = 30, HeightRequest = 25, WidthRequest = 25, HasShadow = false, OutlineColor = Color.FromHex("#02969E"), BackgroundColor = Color.FromHex("#02969E"), HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start, Margin = 0, Padding = 0 };
                st1.Children.Add(Fr1);
                st1.Children.Add(Fr2);
                st2.Children.Add(c);

                // Left 0, right 3, top 0, bottom 2: the content spans the whole grid, while st1
                // with its two round frames sits over the middle column of the Auto bottom row.
                grd.Children.Add(st2, 0,3,0,2);
                grd.Children.Add(st1,1,1);
                return grd;
            });


            carousel.ItemsSource = P;
            carousel.ItemTemplate = template;

            // Only one presenter is added per platform, and on any other platform DetailStack
            // receives neither.
            if(Device.RuntimePlatform == Device.Android)
                DetailStack.Children.Add(carousel);
            else if(Device.RuntimePlatform == Device.iOS)
                DetailStack.Children.Add(s);

        }
    }
}
