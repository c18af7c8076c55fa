/*
 * A product under a ServiceId, with a price, one photo path and a list of PhotoProduit rows.
 */
using System.Collections.Generic;

namespace TabbedBottomTheme.Models
{
    public class Produit
    {
        public int ProduitId { get; set; }
        public int ServiceId { get; set; }
        public string NameProduit { get; set; }
        public double Prix { get; set; }
        public string Photo { get; set; }
        public List<PhotoProduit> PhotoProduits { get; set; }
    }
}
