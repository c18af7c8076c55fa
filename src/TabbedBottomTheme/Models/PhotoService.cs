/*
 * A named photo path for the service whose ServiceId it holds.
 */
namespace TabbedBottomTheme.Models
{
    public class PhotoService
    {
        public int PhotoServiceId { get; set; }
        public int ServiceId { get; set; }
        public string PathPhoto { get; set; }
        public string PhotoName { get; set; }
    }
}
