/*
 * A photo path for the product whose ProduitId it holds.
 */
namespace TabbedBottomTheme.Models
{
    public class PhotoProduit
    {
        public int PhotoProduitId { get; set; }
        public int ProduitId { get; set; }
        public string PathPhoto { get; set; }
    }
}
