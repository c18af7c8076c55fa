namespace TabbedBottomTheme
{
    /// <summary>
    /// Copies the place photos of every backend service with a place id into the backend.
    /// </summary>
    public class uploadPhoto
    {
        public ServiceAPIPlaces ServiceAPIPlaces { get; set; }

        public uploadPhoto()
        {
            ServiceAPIPlaces = new ServiceAPIPlaces();
        }

        public async void getallservice()
        {
            await ServiceAPIPlaces.PostPhoto();
        }
    }
}
