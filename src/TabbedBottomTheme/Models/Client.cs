/*
 * A client account; LoginPage matches the typed e-mail and password against these two fields.
 */
namespace TabbedBottomTheme.Models
{
    public class Client
    {
        public int ClientId { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
