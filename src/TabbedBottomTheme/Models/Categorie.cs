/*
 * A category; services refer to it by CategorieId, and lists show NameCategorie.
 */
namespace TabbedBottomTheme.Models
{
    public class Categorie
    {
        public int CategorieId { get; set; }
        public string NameCategorie { get; set; }
    }
}
