/*
 * A service under a CategorieId, with an address and map coordinates. MapPage pins each service at
 * its coordinates, and ServiceViewModel picks out the services of one category.
 */
using System.Collections.Generic;

namespace TabbedBottomTheme.Models
{
    public class Service
    {
        public int ServiceId { get; set; }
        public int CategorieId { get; set; }
        public string NameService { get; set; }
        public string Adress { get; set; }
        public string Place { get; set; }
        public string Region { get; set; }
        public double Latitude { get; set; }
        /// <summary>
        /// Spelled Longtitude; MapPage reads it under this name as the pin's longitude.
        /// </summary>
        public double Longtitude { get; set; }
        public string Place_id { get; set; }
        public List<PhotoService> PhotoServices { get; set; }
    }
}
