/*
 * A photo path for the category whose CategorieId it holds.
 */
namespace TabbedBottomTheme.Models
{
    public class PhotoCategorie
    {
        public int PhotoCategorieId { get; set; }
        public int CategorieId { get; set; }
        public string PathPhoto { get; set; }
    }
}
