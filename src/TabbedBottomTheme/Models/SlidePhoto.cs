/*
 * A photo path under its own id, tied to no other row.
 */
namespace TabbedBottomTheme.Models
{
    public class SlidePhoto
    {
        public int SlidePhotoId { get; set; }
        public string PathPhoto { get; set; }
    }
}
