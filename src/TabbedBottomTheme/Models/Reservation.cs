/*
 * Links a client to a service by their two ids.
 */
namespace TabbedBottomTheme.Models
{
    public class Reservation
    {
        public int ReservationId { get; set; }
        public int ClientId { get; set; }
        public int ServiceId { get; set; }
    }
}
